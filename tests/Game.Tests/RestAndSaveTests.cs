using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Rest, day end, save and load.</summary>
public class RestAndSaveTests
{
	// The Vlogs career element bought in a save (the Videos button in the top bar's second row).
	static readonly string[] Vlogs = { "f\tKariera_IndexExp_Filmy_0\t1", "i\tKarieraH_##\t2", "i\tVlogiH_##\t1" };

	[Fact]
	public void RestWaitsForTheVideosThenSettlesTheDayAndAClickStartsTheNext()
	{
		using var p = Play.FromSave(Vlogs.Concat(new[] { "f\tKariera_IndexExp_Filmy_1\t1", "f\tSuby_##\t300", "i\t#_partnershipON\t1",
			"f\t#_TubeTycoon_Vlogi_Zainteresowanie_0\t40" }).ToArray());
		p.Do("click Videos", "wait 2");
		p.Do("click " + Seen.Nth(p, "Button \"RECORD\"", 1), "wait 2", "click vlog_record", "wait 3");
		p.Do("click rest");
		p.See("You cannot rest while videos are in production");
		Assert.False(p.Shows("is over"));
		p.Do("wait 26", "click video_row", "wait 3", "click Videos", "wait 2");
		p.See("Button \"DONE TODAY\"");
		p.Do("click film_exit", "wait 3");
		Assert.True(Seen.Width(p, "exp_bar") < 300);

		p.Do("click rest", "wait 4");
		p.See("Day 2 is over");
		p.See("Level 1");
		int[] m = Seen.Money(p); // opening, games, vlogs, other, tax, brotherhood, store, rent, other costs, total
		Assert.Equal(95, m[0]);
		Assert.True(m[2] > 0, "the partner's vlog earned nothing:\n" + p.Screen);
		Assert.Equal((int)((m[1] + m[2] + m[3]) * 0.23f * -1), m[4]);
		Assert.Equal(-(5 + 2 / 2), m[7]);
		Assert.Equal(m[0] + m[1] + m[2] + m[4] + m[5] + m[6] + m[7], m[9]);

		p.Do("click 0", "wait 3");
		Assert.Equal(m[9] + " $", Seen.Box(p, Seen.Coins));
		Assert.Equal("3", Seen.Box(p, Seen.Day));
		Assert.Equal(300, Seen.Width(p, "exp_bar"));
		p.Do("click Videos", "wait 2");
		Assert.Equal(2, Regex.Matches(p.Screen, "Button \"RECORD\"").Count);
		p.Do("click " + Seen.Nth(p, "Button \"RECORD\"", 0), "wait 2");
		Assert.InRange(Seen.Width(p, "interest_fill"), 360 * (40 + 10) / 100, 360 * (40 + 29) / 100);
	}

	[Fact]
	public void ExperienceOfTheDayRaisesTheLevelAtRestAddsAPointAndKeepsTheLeftover()
	{
		using var p = Play.FromSave(Vlogs.Concat(new[] { "f\tNow_Ener_##\t45", "i\tPunkty_Expa_##\t0" }).ToArray());
		Seen.RecordSimpleVlog(p);
		GUIBack back = Play.Component<GUIBack>();
		float xp = back.now_ener + back.NowyLvlExp;
		Assert.True(xp >= 50, "the vlog brought too little experience: " + xp);
		p.Do("click rest", "wait 4");
		p.See("Level 2");
		p.Do("click 0", "wait 3");
		Assert.Equal(70, back.max_ener);
		Assert.Equal(xp - 50, back.now_ener);
		Assert.InRange(Seen.Width(p, "energy_bar"), (int)(296 * (xp - 50) / 70) - 1, (int)(296 * (xp - 50) / 70) + 1);
		p.Do("click Career", "wait 2");
		p.See("Points: 1");
	}

	[Fact]
	public void DayEndSavesTheSettledDayAndLoadGameBringsItAllBack()
	{
		using var p = Play.FromSave("f\tSuby_##\t300", "i\t#_partnershipON\t1", "f\tNow_Ener_##\t45", "f\tKariera_IndexExp_Inne_1\t1",
			"f\tKariera_IndexExp_Gry_0\t1", "i\tGryH_##\t1", "i\tKarieraH_##\t2", "f\t#_TubeStim_Zainteresowanie_0\t20",
			"f\t#_TubeTycoon_Vlogi_Zainteresowanie_0\t50");
		p.Do("click Career", "wait 2", "click buy", "click career_exit", "wait 3");
		Seen.BuyStamina(p);
		Seen.RecordSimpleVlog(p);
		p.Do("click rest", "wait 4");
		p.See("Level 2");
		p.See("Max energy 10");
		int[] m = Seen.Money(p);
		Assert.Equal(-50, m[5]);
		Assert.True(m[2] > 0, "the partner's vlog earned nothing:\n" + p.Screen);
		p.Do("click 0", "wait 3");
		string[] hud = { Seen.Box(p, Seen.Subs), Seen.Box(p, Seen.Coins), Seen.Box(p, Seen.Videos), Seen.Box(p, Seen.Day) };
		Assert.Equal(new[] { m[9] + " $", "1", "3" }, hud.Skip(1));
		string centre = Seen.Centre(p), games = Seen.Games(p), panel = Seen.SimpleVlogPanel(p);
		Assert.Contains("Your first video", centre);

		using var q = new Play(p.Data);
		q.Do("click Start", "wait 1", "click Load game", "wait 6");
		Assert.Equal(hud, new[] { Seen.Box(q, Seen.Subs), Seen.Box(q, Seen.Coins), Seen.Box(q, Seen.Videos), Seen.Box(q, Seen.Day) });
		Assert.Equal(centre, Seen.Centre(q));
		Assert.Equal(games, Seen.Games(q));
		q.Do("click Career", "wait 2");
		q.See("Points: 1");
		q.See("[bought]");
		q.Do("click career_exit", "wait 3", "click city", "wait 3");
		Seen.EnterBrotherhood(q);
		q.See("Button \"100\"");
		Seen.BackToOffice(q);
		Assert.Equal(panel, Seen.SimpleVlogPanel(q));
		q.Do("click Vlog:", "click vlog_record", "wait 3", "wait 26", "click video_row", "wait 3", "click rest", "wait 4");
		q.See("Day 3 is over");
		q.See("Level 2");
		q.See("Max energy 10");
		Assert.Equal(m[9], Seen.Money(q)[0]);
	}

	[Fact]
	public void ExperienceForTwoLevelsGivesBothLevelsAndBothPointsInOneRest()
	{
		using var p = Play.FromSave("f\tNow_Ener_##\t130", "i\tPunkty_Expa_##\t0");
		p.Do("click rest", "wait 4");
		p.See("Level 3");
		p.Do("click 0", "wait 3");
		GUIBack back = Play.Component<GUIBack>();
		Assert.Equal(98, back.max_ener);          // 50 -> 70 -> 98
		Assert.Equal(130 - 50 - 70, back.now_ener);
		p.Do("click Career", "wait 2");
		p.See("Points: 2");
	}

	[Fact]
	public void PartnershipStartsAtTheRestThatEndsWith100SubscribersAndHoldsAfterALoad()
	{
		using var p = Play.FromSave(Vlogs.Concat(new[] { "f\tSuby_##\t97" }).ToArray());
		Seen.RecordSimpleVlog(p);
		Assert.True(float.Parse(Seen.Box(p, Seen.Subs)) >= 100, p.Screen);
		p.Do("click rest", "wait 4");
		Assert.Equal(0, Seen.Money(p)[2]);
		p.Do("click 0", "wait 3");

		using var q = new Play(p.Data);
		q.Do("click Start", "wait 1", "click Load game", "wait 6");
		Seen.RecordSimpleVlog(q);
		q.Do("click rest", "wait 4");
		Assert.True(Seen.Money(q)[2] > 0, "no coins after the partnership began:\n" + q.Screen);
		q.Do("click 0", "wait 3", "click bell", "wait 2");
		Assert.Single(Regex.Matches(q.Screen, "Button \"100 subscribers!\""));
	}
}

/// <summary>What the printout shows, read the way a player reads it; and the few moves the tests repeat.</summary>
static class Seen
{
	public const string Subs = "(410,62,130,28)", Coins = "(550,62,120,28)", Videos = "(680,62,70,28)", Day = "(760,62,84,28)";

	/// <summary>The text of the Box at that rect.</summary>
	public static string Box(Play p, string rect)
	{
		Match m = Regex.Match(p.Screen, "\\d+ Box \"(.*)\" " + Regex.Escape(rect));
		Assert.True(m.Success, "no box at " + rect + "\n" + p.Screen);
		return m.Groups[1].Value;
	}

	/// <summary>The width of the first control with that art.</summary>
	public static int Width(Play p, string art)
	{
		Match m = Regex.Match(p.Screen, "\\(-?\\d+,-?\\d+,(-?\\d+),-?\\d+\\) \\[" + Regex.Escape(art) + "\\]");
		Assert.True(m.Success, "no " + art + "\n" + p.Screen);
		return int.Parse(m.Groups[1].Value);
	}

	/// <summary>The number of the n-th control line that contains what.</summary>
	public static int Nth(Play p, string what, int n)
	{
		var lines = p.Screen.Split('\n').Where(l => l.Contains(what)).ToList();
		Assert.True(lines.Count > n, what + " #" + n + " not on screen\n" + p.Screen);
		return int.Parse(lines[n].Trim().Split(' ')[0]);
	}

	/// <summary>The number of the button at that rect (the city's buildings have no text).</summary>
	public static int ButtonAt(Play p, string rect)
	{
		Match m = Regex.Match(p.Screen, "(\\d+) Button \"[^\"]*\" " + Regex.Escape(rect));
		Assert.True(m.Success, "no button at " + rect + "\n" + p.Screen);
		return int.Parse(m.Groups[1].Value);
	}

	/// <summary>The day summary's money column: opening, games, vlogs, other, tax, brotherhood, store, rent, other costs, total.</summary>
	public static int[] Money(Play p)
	{
		Match m = Regex.Match(p.Screen, "Box \" / (-?\\d+) /  /  /  / (-?\\d+) / (-?\\d+) / (-?\\d+) /  / (-?\\d+) / (-?\\d+) / (-?\\d+) / (-?\\d+) / (-?\\d+) /  / (-?\\d+)\\.00\"");
		Assert.True(m.Success, "no day summary\n" + p.Screen);
		return Enumerable.Range(1, 10).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
	}

	/// <summary>The uGUI text lines of the printout, in order.</summary>
	public static string Texts(Play p) { return string.Join("\n", p.Screen.Split('\n').Where(l => l.StartsWith("  text "))); }

	/// <summary>The centre as the bell opens it: its letter buttons and its rows' texts; the bell closes it again.</summary>
	public static string Centre(Play p)
	{
		p.Do("click bell", "wait 2");
		p.See("Notifications");
		string s = string.Join("\n", p.Screen.Split('\n').Where(l => l.Contains("[letter_row]")).Select(l => l.Substring(l.IndexOf(' ', 4)))) + "\n" + Texts(p) + "\n";
		p.Do("click bell", "wait 2");
		Assert.False(p.Shows("Notifications"));
		return s;
	}

	/// <summary>The Games screen's list of owned games (times recorded, slot interest).</summary>
	public static string Games(Play p)
	{
		p.Do("click Games", "wait 3");
		string s = string.Join("\n", p.Screen.Split('\n').Where(l => l.Contains("[game_row]") || l.Contains("Recorded "))) + "\n";
		p.Do("click Exit", "wait 3");
		return s;
	}

	/// <summary>The simple vlog's panel: its interest bar and how many were recorded. It stays open (it has no way back but recording).</summary>
	public static string SimpleVlogPanel(Play p)
	{
		p.Do("click Videos", "wait 2", "click RECORD", "wait 2");
		return "interest " + Width(p, "interest_fill") + "; " + Regex.Match(p.Screen, "Recorded so far: \\d+").Value;
	}

	/// <summary>Records a simple vlog, waits for it and dismisses it.</summary>
	public static void RecordSimpleVlog(Play p)
	{
		p.Do("click Videos", "wait 2", "click RECORD", "wait 2", "click Vlog:", "click vlog_record", "wait 3", "wait 26", "click video_row", "wait 3");
		Assert.False(p.Shows("[video_row]"), "the video did not go:\n" + p.Screen);
	}

	/// <summary>From the city: the brotherhood building, picked and then entered.</summary>
	public static void EnterBrotherhood(Play p)
	{
		p.Do("click " + ButtonAt(p, "(315,190,130,210)"), "wait 1");
		p.Do("click " + ButtonAt(p, "(315,190,130,210)"), "wait 3");
	}

	/// <summary>From the brotherhood: closed, then the office building, picked and then entered.</summary>
	public static void BackToOffice(Play p)
	{
		p.Do("click brotherhood_close", "wait 3");
		p.Do("click " + ButtonAt(p, "(175,200,130,200)"), "wait 1");
		p.Do("click " + ButtonAt(p, "(175,200,130,200)"), "wait 3");
		Assert.Equal("Game", p.Scene);
		p.See("[rest]");
	}

	/// <summary>The city's brotherhood: the ticket, the second brother's first potion (max energy +2), back to the office.</summary>
	public static void BuyStamina(Play p)
	{
		p.Do("click city", "wait 3");
		EnterBrotherhood(p);
		p.Do("click " + p.Number("Button", "50"), "wait 3", "click brother_2", "wait 2", "click potion_2a", "wait 1", "click Gain ability", "wait 6");
		p.See("Max energy +2");
		BackToOffice(p);
	}
}
