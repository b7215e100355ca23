/*
 * Plays the game through Play sessions to check the notification centre: the bell's count, the
 * open list, letter windows, scrolling, and letters kept across a save and load. Most tests start
 * from Play.FromSave, which loads a day-2 save with the given keys replaced, then click through
 * screens in order. The Letters helper opens each listed letter, joins what its window shows and
 * shuts the centre again, so runs before and after a load compare as plain strings.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The notification centre (the bell, its list, the letters).</summary>
public class CentreTests
{
	/// <summary>
	/// Rect of the box that prints the bell's count; Seen.Box at this rect returns an empty string
	/// once nothing is unread.
	/// </summary>
	const string Count = "(826,4,22,20)";
	// A save that owns the Vlogs and Daily vlog career elements and has a point for "Suggested tags".
	static readonly string[] Films = { "f\tKariera_IndexExp_Filmy_0\t1", "f\tKariera_IndexExp_Filmy_1\t1", "i\tKarieraH_##\t2", "i\tVlogiH_##\t1", "i\tPunkty_Expa_##\t1" };
	// A saved fan notice (type 0, no letter): GamerPro took 70 subscribers away.
	static readonly string[] FanNotice = { "i\t0#_centrum_IdTypListu_##\t0", "s\t0#_centrum_Uzytkownik_##\tGamerPro", "s\t0#_centrum_Avatar_##\tyt_gamerpro",
		"i\t0#_centrum_Like_##\t0", "i\t0#_centrum_Suby_##\t70", "i\t0#_centrum_Dzien_##\t0", "i\t0#_centrum_List_##\t0" };

	[Fact]
	public void BellCountsWhatArrivedOpensTheCentreWhichClearsTheCountAndRestOrCityCloseItFirst()
	{
		using var p = Play.FromSave("f\tSuby_##\t300");   // the 100-subscriber letter comes at once
		Assert.Equal("1", Seen.Box(p, Count));
		p.Do("wait 0.1");  // three frames: a badge that changed its art on every pass would show the other one
		Assert.Contains("[bell_count_new]", p.Screen);
		p.Do("click bell", "wait 2");
		p.See("Box \"Notifications\"");
		p.See("Button \"100 subscribers!\"");
		Assert.Contains("  text TextCzynnosc: Message\n", p.Screen);
		// Opening the centre clears the count, so the count is read only after the list is
		// confirmed open.
		Assert.Equal("", Seen.Box(p, Count));
		p.Do("click bell", "wait 2");
		Assert.False(p.Shows("Notifications"));
		Assert.DoesNotContain("  text ", p.Screen);

		// While the centre is open, rest and city only close it: the day does not end and the city
		// map does not show, so each needs another click once the centre is shut.
		p.Do("click bell", "wait 2", "click rest", "wait 2");
		Assert.False(p.Shows("Notifications"));
		Assert.False(p.Shows("is over"));
		p.Do("click bell", "wait 2", "click city", "wait 2");
		Assert.False(p.Shows("Notifications"));
		Assert.False(p.Shows("Box \"City\""));
		p.Do("click rest", "wait 4");
		p.See("Day 2 is over");
	}

	[Fact]
	public void ALetterOpensWithItsVariablesFilledAndANoticeHasNothingToOpen()
	{
		// The fan notice sits in slot 0 with the item count set to 1, and buying Suggested tags
		// then adds the Tag challenge letter after the load.
		using var p = Play.FromSave(Films.Concat(FanNotice).Append("i\tIlosc_Wiadomosci_Centrum_Powiadomien_##\t1").ToArray());
		p.Do("click Career", "wait 2", "click Suggested tags", "click buy", "click career_exit", "wait 3", "click bell", "wait 2");
		Assert.Single(Regex.Matches(p.Screen, "\\[letter_row\\]"));
		foreach (string t in new[] { "Subscribers lost", "User GamerPro", "-70 subscribers", "Letter", "New letter" })
			Assert.Contains(": " + t + "\n", Seen.Texts(p));

		p.Do("click Tag challenge", "wait 2");
		p.See("Box \"Tag challenge\" (221,122");
		string from = Seen.Box(p, "(221,156,496,30)");
		Assert.StartsWith("From: ", from);
		p.See("[youtuber]");
		// The body box joins the letter's lines with " / ": index 2 is the quoted video title and
		// index 5 the signature.
		string[] body = Seen.Box(p, "(147,200,560,200)").Split(" / ");
		Assert.Equal(new[] { "Hi!", "I challenge you to record" }, body.Take(2));
		Assert.Matches("^\".+\"$", body[2]);
		// Substring(6) drops "From: ", so the signature must equal the sender shown in the header.
		Assert.Equal(from.Substring(6), body[5]);
		Assert.DoesNotContain(body, l => l.StartsWith("#"));
		p.Do("click Close", "wait 2");
		Assert.False(p.Shows("[letter_window]"));
		p.See("Button \"Tag challenge\"");

		p.Do("click bell", "wait 2", "click Videos", "wait 2", "click Tags", "wait 2", "click RECORD", "wait 2");
		// The first title offered when recording a Tags video must be the one the letter quoted,
		// compared with its quotes put back.
		Assert.Equal(body[2], "\"" + Regex.Match(p.Screen, "Button \"(.*)\" \\(.*\\) \\[title_choice\\]").Groups[1].Value + "\"");
	}

	[Fact]
	public void LettersAndNoticesComeBackAfterASaveInTheirOrderAndOpenAsBefore()
	{
		using var p = Play.FromSave(Films.Append("f\tSuby_##\t300").ToArray());
		p.Do("click Career", "wait 2", "click Suggested tags", "click buy", "click career_exit", "wait 3");
		// Vlogs until a fan toast acts (one in three does) and leaves its notice; seed 7 makes it the same each run.
		for (int i = 0; i < 4 && !p.History.Contains("Subscribers gained") && !p.History.Contains("Subscribers lost"); i++)
			Seen.RecordSimpleVlog(p);
		p.Do("wait 6");
		string centre = Seen.Centre(p), letters = Letters(p);
		foreach (string s in new[] { "100 subscribers!", "Tag challenge", "Your first video", "text Text1: User " })
			Assert.Contains(s, centre);
		// Rest and then the next-day click end the day, which writes the save that the second run
		// loads.
		p.Do("click rest", "wait 4", "click 0", "wait 3");

		using var q = new Play(p.Data);
		q.Do("click Start", "wait 1", "click Load game", "wait 6");
		Assert.Equal(centre, Seen.Centre(q));
		Assert.Equal(letters, Letters(q));
	}

	[Fact]
	public void ALetterThatArrivesAfterALoadOpensItselfAndTheLoadedOnesStillOpenTheirs()
	{
		// Slot 1 holds a Your first video letter and the count is 2, so the load brings it and the
		// fan notice, while the Tag challenge letter arrives afterwards.
		using var p = Play.FromSave(Films.Concat(FanNotice).Concat(new[] { "i\t1#_centrum_IdTypListu_##\t1", "i\tIlosc_Wiadomosci_Centrum_Powiadomien_##\t2" }).ToArray());
		p.Do("click Career", "wait 2", "click Suggested tags", "click buy", "click career_exit", "wait 3", "click bell", "wait 2");
		Assert.Equal(3, Regex.Matches(Seen.Texts(p), "TextCzynnosc").Count);
		p.Do("click Tag challenge", "wait 2");
		p.See("Box \"Tag challenge\" (221,122");
		Assert.Contains("I challenge you to record", Seen.Box(p, "(147,200,560,200)"));
		p.Do("click Close", "wait 2", "click Your first video", "wait 2");
		p.See("Box \"Your first video\" (221,122");
		Assert.StartsWith("Congratulations!", Seen.Box(p, "(147,200,560,200)"));
	}

	[Fact]
	public void ADragOverTheCentreScrollsToTheOldestLetterAndNoFurther()
	{
		// Ten saved letters: the oldest "100 subscribers!", then nine "Your first video"; seven rows fit the panel.
		var save = Enumerable.Range(1, 9).Select(i => "i\t" + i + "#_centrum_IdTypListu_##\t1").ToList();
		// Type 2 goes in slot 0, the oldest, and the count of 10 makes slots 0 to 9 part of the
		// save.
		save.AddRange(new[] { "i\t0#_centrum_IdTypListu_##\t2", "i\tIlosc_Wiadomosci_Centrum_Powiadomien_##\t10" });
		using var p = Play.FromSave(save.ToArray());
		p.Do("click bell", "wait 2");
		Assert.Equal(7, Regex.Matches(p.Screen, "\\[letter_row\\]").Count);
		Assert.False(p.Shows("100 subscribers!"));
		// Dragging 300 pixels up scrolls to the end: the oldest row then sits lowest, at y 438,
		// and goes no lower.
		p.Do("drag 600 400 600 100");
		p.See("Button \"100 subscribers!\" (464,438,380,36)");
		Assert.Equal(7, Regex.Matches(p.Screen, "\\[letter_row\\]").Count);
		p.Do("click 100 subscribers!", "wait 2");
		p.See("Box \"100 subscribers!\" (221,122");
		p.Do("click Close", "wait 2", "drag 600 200 600 450");
		p.See("Button \"Your first video\" (464,156,380,36)");
		Assert.False(p.Shows("100 subscribers!"));
	}

	/// <summary>Each letter of the open centre's list opened in turn: subject, sender, avatar and body; then closed.</summary>
	static string Letters(Play p)
	{
		p.Do("click bell", "wait 2");
		var rows = Regex.Matches(p.Screen, "Button \"(.*)\" \\(.*\\) \\[letter_row\\]").Select(m => m.Groups[1].Value).ToList();
		string s = "";
		foreach (string row in rows)
		{
			p.Do("click " + row, "wait 2");
			// Each entry is the subject box, the sender box, the avatar art at the fixed 64-by-64
			// rect and the body, separated by " | ".
			s += Seen.Box(p, "(221,122,496,30)") + " | " + Seen.Box(p, "(221,156,496,30)") + " | " + Regex.Match(p.Screen, "\\(147,122,64,64\\) \\[(.*)\\]").Groups[1].Value
				+ " | " + Seen.Box(p, "(147,200,560,200)") + "\n";
			p.Do("click Close", "wait 2");
		}
		p.Do("click bell", "wait 2");
		return s;
	}
}
