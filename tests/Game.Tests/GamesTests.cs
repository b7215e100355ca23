/*
 * Plays the Games screen and the TubeStim store through Play sessions and checks them against the
 * printed screen, the coins, the day summary and a few component fields. Games loads a save that
 * owns the Games career element and opens the screen, Row reads a game's Recorded and Interest
 * text, and Record answers the confirm window. The tests cover buying, recording, the recording
 * limits, interest falling after a recording, and store state after a rest and a load.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The games screen and the TubeStim store.</summary>
public class GamesTests
{
	/// <summary>The Games career element bought and the top bar laid out for it (Career, then Games).</summary>
	static readonly string[] Gamer = { "f\tKariera_IndexExp_Gry_0\t1", "i\tKarieraH_##\t2", "i\tGryH_##\t1" };

	static Play Games(params string[] prefs) { Play p = Play.FromSave(Gamer.Concat(prefs).ToArray()); p.Do("click Games", "wait 3"); return p; }

	/// <summary>The "Recorded n/max   Interest i" box of a game on the Games screen (the box after its button).</summary>
	static string Row(Play p, string game)
	{
		string[] lines = p.Screen.Split('\n');
		int i = System.Array.FindIndex(lines, l => l.Contains("Button \"" + game + "\""));
		Assert.True(i >= 0, game + " not on the games screen\n" + p.Screen);
		// The box printed on the line right after the game's button holds its row text, and the
		// regex takes the first quoted part of that line.
		return Regex.Match(lines[i + 1], "\"(.*)\"").Groups[1].Value;
	}

	/// <summary>Chooses an owned game on the Games screen and answers Record in the message window.</summary>
	static void Record(Play p, string game) { p.Do("click " + game, "wait 1", "click Record", "wait 1"); }

	[Fact]
	public void GamesButtonComesWithTheCareerElementOpensTheScreenAndLeavingPutsItBack()
	{
		using var p = Play.FromSave("f\tKariera_IndexExp_Gry_0\t1");
		Assert.False(p.Shows("Button \"Games\""));
		// The Games button shows only after leaving the career tree, which rebuilds the top bar.
		p.Do("click Career", "wait 2", "click career_exit", "wait 3");
		p.See("Button \"Games\"");
		// The button's whole printed line is kept so that, after Exit, the same number and rect
		// must come back.
		string games = p.Screen.Split('\n').First(l => l.Contains("Button \"Games\""));
		p.Do("click Games", "wait 3");
		p.See("My games");
		p.See("Button \"Block World\"");
		p.See("Box \"Recorded 0/5   Interest 100\"");
		p.Do("click Exit", "wait 2");
		Assert.False(p.Shows("My games"));
		p.See("[office]");
		Assert.Contains(games, p.Screen);
	}

	[Fact]
	public void StoreListsTheCategoriesAndTheirGamesScrollsAndSlidesBack()
	{
		using var p = Games();
		p.Do("click Store", "wait 2");
		p.See("TubeStim store");
		Assert.False(p.Shows("My games"));
		foreach (string s in new[] { "Box \"Action\"", "Box \"Strategy\"", "Box \"Block World\"", "Box \"0 $   Recorded 0/5\"", "Box \"Owned\"",
			"Box \"Space Raiders\"", "Box \"60 $   Recorded 0/4\"", "Button \"Buy 60 $\"" })
			p.See(s);
		Assert.False(p.Shows("Tiny Farm"));
		p.Do("drag 400 400 400 200");
		p.See("Box \"Indie\"");
		p.See("Box \"Tiny Farm\"");
		p.See("Box \"30 $   Recorded 0/5\"");
		Assert.False(p.Shows("Box \"Action\""));
		p.Do("click Back", "wait 1");
		p.See("My games");
		Assert.False(p.Shows("TubeStim store"));
	}

	[Fact]
	public void BuyingAGameTakesItsPriceIntoTheStoreLineOnlyWithEnoughCoinsAndItStaysOwned()
	{
		using var p = Games("f\tMonety_##\t100");
		p.Do("click Store", "wait 2", "click Buy 60", "wait 1");
		Assert.Equal(40, p.Coins);
		Assert.Equal(2, p.Screen.Split('\n').Count(l => l.Contains("Box \"Owned\"")));
		Assert.False(p.Shows("Buy 60"));
		// With 40 coins left, the 90 purchase is refused: its button stays and no coins are taken.
		p.Do("click Buy 90", "wait 1");
		p.See("Not enough coins");
		p.See("Button \"Buy 90 $\"");
		Assert.Equal(40, p.Coins);
		p.Do("click Back", "wait 1");
		p.See("Button \"Space Raiders\"");
		p.Do("click Exit", "wait 2", "click rest", "wait 4");
		// The purchase is booked on the store line of the day summary, not only taken from the
		// coins.
		Assert.Equal("-60", CityTests.Summary(p, "TubeStim"));
		Assert.Equal("34.00", CityTests.Summary(p, "Total"));    // 100 - 60 - rent 6
	}

	[Fact]
	public void RecordingAnOwnedGameAsksFirstThenMakesAGameVideoThatPaysIntoTheGamesLine()
	{
		// 1000 subscribers and the partnership flag make the video earn, so the Games line is not
		// zero.
		using var p = Games("f\tSuby_##\t1000", "i\t#_partnershipON\t1");
		p.Do("click Block World", "wait 1");
		p.See("Record this game?");
		p.Do("click No", "wait 1");
		Assert.False(p.Shows("Record this game?"));
		p.See("My games");
		Record(p, "Block World");
		p.See("[office]");
		p.See("Box \"Let's play Block World\"");
		p.See("Box \"Game video\"");
		p.See("Box \"Recording\"");
		p.Do("wait 40", "click video_row", "wait 4");
		int earned = int.Parse(Regex.Match(p.Screen, "Earned: (\\d+)").Groups[1].Value);
		Assert.InRange(earned, 3, 7);
		p.Do("click Games", "wait 3");
		Assert.Matches("^Recorded 1/5   Interest (6[6-9]|[78][0-9])$", Row(p, "Block World"));   // 100 - (15..34)
		Assert.Equal(1, Play.Component<GUIVideo>().NagraneGry);
		p.Do("click Exit", "wait 2", "click rest", "wait 4");
		// The day summary's Games line equals this one video's earnings.
		Assert.Equal("" + earned, CityTests.Summary(p, "Games"));
	}

	[Fact]
	public void StoreStateComesBackAfterARestAndALoad()
	{
		string data;
		string row, bought;
		// Slot 1's interest is set to 10 so that the bought game starts from a known value.
		using (var p = Games("f\tMonety_##\t500", "f\t#_TubeStim_Zainteresowanie_1\t10"))
		{
			p.Do("click Store", "wait 2", "click Buy 80", "wait 1", "click Back", "wait 1");
			Assert.Equal("Recorded 0/4   Interest 10", Row(p, "Castle Lords"));
			Record(p, "Castle Lords");
			p.Do("wait 40", "click video_row", "wait 4", "click rest", "wait 4", "click 0", "wait 3", "click Games", "wait 3");
			row = Row(p, "Castle Lords");
			Assert.Matches("^Recorded 1/4   Interest (1[7-9]|2[0-9]|30)$", row);   // 0 after recording, then 17..30 for the new day
			bought = Row(p, "Block World");
			// The save is copied to a fresh folder because disposing p deletes its data folder.
			data = Path.Combine(Path.GetTempPath(), "tt-games-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(data);
			File.Copy(Path.Combine(p.Data, "PlayerPrefs.txt"), Path.Combine(data, "PlayerPrefs.txt"));
		}
		using (var p = new Play(data))
		{
			p.Do("click Start", "wait 1", "click Load game", "wait 6", "click Games", "wait 3");
			Assert.Equal(row, Row(p, "Castle Lords"));
			Assert.Equal(bought, Row(p, "Block World"));
			Assert.False(p.Shows("Button \"Space Raiders\""));
		}
	}

	[Fact]
	public void AGameRecordedItsMostTimesOrAFourthVideoCannotBeRecorded()
	{
		// The second key lets Space Raiders be recorded here without buying it first.
		using var p = Games("i\t#_TubeStim_Gra_1_NagranoRazy\t5", "i\t#_TubeStim_Gra_2_Dostep\t1");
		Assert.Equal("Recorded 5/5   Interest 100", Row(p, "Block World"));
		p.Do("click Block World", "wait 1");
		p.See("This game has been recorded as many times as possible");
		Assert.False(p.Shows("Record this game?"));
		// Three Space Raiders videos are started without waiting for them, so all three are still
		// in production.
		for (int i = 0; i < 3; i++) { Record(p, "Space Raiders"); p.Do("click Games", "wait 3"); }
		Assert.StartsWith("Recorded 3/4   Interest ", Row(p, "Space Raiders"));
		p.Do("click Space Raiders", "wait 1");
		// At 3/4 the game's own limit is not reached, so the refusal comes from the count of
		// videos in production.
		p.See("Too many videos in production");
		Assert.False(p.Shows("Record this game?"));
	}

	[Fact]
	public void GameVideoViewsScaleWithTheSlotInterestWhichDropsAndItsPublishTimeFollowsTheBrotherhood()
	{
		// The same session (seed 7) twice, the Action slot's interest 0 or 100: views x (interest/100 + 0.5).
		var views = new float[2];
		for (int i = 0; i < 2; i++)
		{
			// Gamer (the games' publishing) bought twice: 12 - 2*2 s.
			using var p = Games("i\tZdolnosc_Braztwa_1_Zdobyta\t1", "i\tZdolnosc_Braztwa_1_KtoryRaz\t2", "f\t#_TubeStim_Zainteresowanie_0\t" + (i * 100));
			Record(p, "Block World");
			Video v = Play.Component<GUIVideo>().VideoList.Single();
			Assert.True(v.Game);
			Assert.Equal(8f, v.timePublic);
			views[i] = v.suby;
			p.Do("click Games", "wait 3");
			// Recording lowers the slot's interest: 0 stays 0, while 100 falls to between 66 and
			// 89.
			Assert.Matches(i == 0 ? "^Recorded 1/5   Interest 0$" : "^Recorded 1/5   Interest (6[6-9]|[78][0-9])$", Row(p, "Block World"));
		}
		// Views scale by interest/100 + 0.5: (1 + 0.5) / (0 + 0.5) = 3 with the same seed.
		Assert.Equal(3f, views[1] / views[0], 3);
	}
}
