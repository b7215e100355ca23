using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The city, the brotherhood and the shop.</summary>
public class CityTests
{
	// The city's building buttons have no style, so they print as Button "" [skin]: found by their rect's x.
	const int Office = 175, Brotherhood = 315, Shop = 515;
	const string CityMap = "(0,60,854,420) [city]";

	static string Building(Play p, int x) { return "click " + Regex.Match(p.Screen, "(\\d+) Button \"\" \\(" + x + ",").Groups[1].Value; }

	/// <summary>A building: the first click chooses it (its caption shows), the second enters it.</summary>
	static void Enter(Play p, int x) { p.Do(Building(p, x)); p.Do(Building(p, x), "wait 3"); }

	/// <summary>A line of the day summary: the labels box and the values box split alike on " / ".</summary>
	internal static string Summary(Play p, string label)
	{
		string[] lines = p.Screen.Split('\n');
		string labels = lines.First(l => l.Contains("Opening balance")), values = lines.First(l => Regex.IsMatch(l, "\\.00\" \\("));
		string[] ls = Regex.Match(labels, "\"(.*)\" \\(").Groups[1].Value.Split(" / "), vs = Regex.Match(values, "\"(.*)\" \\(").Groups[1].Value.Split(" / ");
		return vs[System.Array.IndexOf(ls, label)];
	}

	[Fact]
	public void CityPausesTheVideosAndItsBuildingsAreChosenThenEnteredTheOfficeLeadsBack()
	{
		using var p = Play.FromSave("f\tKariera_IndexExp_Gry_0\t1", "i\tKarieraH_##\t2", "i\tGryH_##\t1");
		p.Do("click Games", "wait 3", "click Block World", "wait 1", "click Record", "wait 1");
		p.See("Box \"Recording\"");
		p.Do("click city", "wait 1");
		p.See(CityMap);
		Assert.False(p.Shows("Box \"Recording\""));
		p.Do(Building(p, Office));
		p.See("Box \"Office\"");
		p.Do(Building(p, Brotherhood), "wait 10");
		p.See("Box \"Brotherhood\"");
		Assert.False(p.Shows("Box \"Office\""));
		p.See(CityMap);
		Enter(p, Office);
		p.See("[office]");
		Assert.False(p.Shows(CityMap));
		p.See("Box \"Recording\"");         // 10 s in the city, and the recording (3-6 s) has not moved on
		p.Do("wait 8");
		Assert.False(p.Shows("Box \"Recording\""));
	}

	[Fact]
	public void BrotherhoodTakesTheEntryPriceSellsTheChosenAbilityOnceADayAndShowsInTheDaySummary()
	{
		using var p = Play.FromSave("f\tMonety_##\t500", "f\tKariera_IndexExp_Inne_1\t1");
		p.Do("click city", "wait 3");
		Enter(p, Brotherhood);
		p.See("Welcome to the Brotherhood!");
		int price = p.Number("Button", "50");
		p.Do("click " + price, "click " + price, "wait 1");
		Assert.Equal(450, p.Coins);
		p.See("Choose a brother");
		// Brother 2 and his right potion, then brother 2 clicked again: the ability still comes from the pair.
		p.Do("click brother_2", "wait 2", "click potion_2b", "wait 2", "click brother_2", "wait 2", "click Gain ability", "wait 1", "wait 1", "wait 1", "wait 1", "wait 1");
		p.See("Box \"Fast learner\"");
		p.See("Experience +15%");
		Assert.Contains("[potion_icon_6]", p.History);
		Assert.Equal(1.15f, Play.Component<GUIVideo>().wiecejDoswiadczenia_BractwoW, 3);
		p.Do("click brotherhood_close", "wait 2");
		Assert.False(p.Shows("Fast learner"));
		Enter(p, Brotherhood);
		p.See("You have already been here today.");
		p.See("Button \"100\"");
		p.Do("click " + p.Number("Button", "100"), "wait 1");
		Assert.Equal(450, p.Coins);
		Assert.False(p.Shows("Choose a brother"));
		p.Do("click brotherhood_close", "wait 2");
		Enter(p, Office);
		p.Do("click rest", "wait 4");
		Assert.Equal("-50", Summary(p, "Brotherhood"));
	}

	[Fact]
	public void ShopShowsItsTitleTextAndTheCitySideLabelAndClosesWithThem()
	{
		using var p = Play.FromSave();
		p.Do("click city", "wait 3");
		Assert.False(p.Shows("City map"));
		Enter(p, Shop);
		p.See("Box \"Shop\"");
		p.See("The shop is closed for renovation.");
		p.See("City map");
		p.Do("click shop_close", "wait 2");
		Assert.False(p.Shows("The shop is closed"));
		Assert.False(p.Shows("City map"));
		p.See(CityMap);
	}

	[Fact]
	public void BrotherhoodEntryCannotBePaidWithoutTheCareerElementOrWithTooFewCoins()
	{
		using (var p = Play.FromSave("f\tMonety_##\t500"))
		{
			p.Do("click city", "wait 3");
			Enter(p, Brotherhood);
			p.See("The Brotherhood is closed to you.");
			p.See("[price_locked]");
			p.Do("click " + p.Number("Button", "50"), "wait 2");
			Assert.Equal(500, p.Coins);
			Assert.False(p.Shows("Choose a brother"));
		}
		using (var p = Play.FromSave("f\tMonety_##\t49", "f\tKariera_IndexExp_Inne_1\t1"))
		{
			p.Do("click city", "wait 3");
			Enter(p, Brotherhood);
			p.See("[price_locked]");
			p.Do("click " + p.Number("Button", "50"), "wait 2");
			Assert.Equal(49, p.Coins);
			Assert.False(p.Shows("Choose a brother"));
		}
	}

	[Fact]
	public void EntryPriceRisesWithEachPurchaseAnAbilityStopsAtThreeAndANewDayReopensTheBrotherhood()
	{
		// Bought twice before; Stamina (brother 2, left potion: energy cap) already three times, Fast publishing twice.
		using var p = Play.FromSave("f\tMonety_##\t500", "f\tKariera_IndexExp_Inne_1\t1", "i\t#_BractwoW_IleRazKupiono\t2",
			"i\tZdolnosc_Braztwa_2_Zdobyta\t1", "i\tZdolnosc_Braztwa_2_KtoryRaz\t3", "i\tZdolnosc_Braztwa_0_Zdobyta\t1", "i\tZdolnosc_Braztwa_0_KtoryRaz\t2");
		p.Do("click city", "wait 3");
		Enter(p, Brotherhood);
		p.Do("click " + p.Number("Button", "150"), "wait 1");
		Assert.Equal(350, p.Coins);
		p.Do("click brother_2", "wait 2", "click potion_2a", "wait 2", "click Gain ability", "wait 5");
		Assert.False(p.Shows("Box \"Stamina\""));
		Assert.Equal(8, Play.Component<GUIFilm>().Public);
		// Brother 1's right potion: the games' publishing 2 s shorter; the videos' keeps Fast publishing's.
		p.Do("click brother_1", "wait 2", "click potion_1b", "wait 2", "click Gain ability", "wait 5");
		p.See("Box \"Gamer\"");
		Assert.Equal(8, Play.Component<GUIFilm>().Public);
		Assert.Equal(10, Play.Component<TubeStim>().Public);
		p.Do("click brotherhood_close", "wait 2");
		Enter(p, Office);
		p.Do("click rest", "wait 4");
		p.See("Max energy 14");
		Assert.Equal("-150", Summary(p, "Brotherhood"));
		p.Do("click 0", "wait 3", "click city", "wait 3");
		Enter(p, Brotherhood);
		p.See("Welcome to the Brotherhood!");
		p.See("Button \"200\"");
		p.See("[price_open]");
	}
}
