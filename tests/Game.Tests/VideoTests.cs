/*
 * Drives the game through a Play session built from saved lines. Each test feeds it text commands
 * such as clicks, drags, typing and waits, then reads its printed Screen and History with regular
 * expressions. The tests cover the Videos screen, recording vlogs, tags and cooking, the
 * production stages, collecting finished videos and the rules for interest, tag proposals, coins
 * and fan notices. The helpers at the top build save lines of three tab-separated fields, the
 * first being a one-letter marker. They also parse screen lines made of a control number, a kind,
 * quoted text, four bounds and an art tag, sometimes followed by hidden. Each test creates its own
 * Play in a using declaration, so tests share no state, and within a test each assertion depends
 * on the waits issued before it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The Videos screen, vlogs, tags, cooking and the production of videos.</summary>
public class VideoTests
{
	// ---- helpers (this file only) ----

	/// <summary>Saved lines for a game that owns these Films career elements (0 = Vlogs, which lays out the top bar with Videos).</summary>
	static string[] Films(params int[] owned)
	{
		// The two fixed lines are always written, and each owned index adds one more, so Films(0,
		// 3) returns four lines.
		var prefs = new List<string> { "i\tKarieraH_##\t2", "i\tVlogiH_##\t1" };
		// Each index is appended straight to the key, so owning 5 writes the key ending in _5 with
		// value 1.
		foreach (int i in owned) prefs.Add("f\tKariera_IndexExp_Filmy_" + i + "\t1");
		return prefs.ToArray();
	}

	/// <summary>
	/// Keeps the order a then b, so Films(0) plus one extra line gives four lines.
	/// </summary>
	static string[] With(string[] a, params string[] b) { return a.Concat(b).ToArray(); }

	/// <summary>Saved tag proposals: (title index, channel) pairs.</summary>
	static string[] Proposals(params (int title, string from)[] list)
	{
		// The count line comes first, then two lines per entry with the entry's position appended
		// to the key. For example, Proposals((0, "GamerPro")) writes Count 1, then key0_IdTitle 0
		// and key0_OdKogo GamerPro.
		const string key = "#_guiTagi_roponowane_NagrajTag";
		var prefs = new List<string> { "i\t" + key + ".Count\t" + list.Length };
		for (int i = 0; i < list.Length; i++)
		{
			prefs.Add("i\t" + key + i + "_IdTitle\t" + list[i].title);
			prefs.Add("s\t" + key + i + "_OdKogo\t" + list[i].from);
		}
		return prefs.ToArray();
	}

	/// <summary>Controls of a kind and art as printed (visible ones, or all).</summary>
	static IEnumerable<Match> Controls(Play p, string kind, string art, bool all = false)
	{
		// Group 1 is the control number, 2 the quoted text, 3 to 6 the four bounds and 7 the
		// hidden suffix. Unless all is set, a non-empty group 7 filters the line out. Matches come
		// back in screen order. Kind and art are inserted into the pattern unescaped, so they must
		// contain no regex metacharacters.
		return Regex.Matches(p.Screen, "(?m)^ *(\\d+) " + kind + " \"([^\"]*)\" \\((-?\\d+),(-?\\d+),(-?\\d+),(-?\\d+)\\) \\[" + art + "\\]( hidden)?$")
			.Cast<Match>().Where(m => all || m.Groups[7].Value == "");
	}

	/// <summary>Texts of the visible title choices of an open record panel.</summary>
	static List<string> Titles(Play p) { return Controls(p, "Button", "title_choice").Select(m => m.Groups[2].Value).ToList(); }

	/// <summary>Number of the n-th visible action button of the page shown (0 = left).</summary>
	static int Action(Play p, int n) { return int.Parse(Controls(p, "Button", "action_button").ElementAt(n).Groups[1].Value); }

	/// <summary>The oldest video (row 0), drawn lowest.</summary>
	static int Oldest(Play p) { return int.Parse(Controls(p, "Button", "video_row").Last().Groups[1].Value); }

	/// <summary>
	/// Counts only visible video_row buttons, since all is left false.
	/// </summary>
	static int Rows(Play p) { return Controls(p, "Button", "video_row").Count(); }

	/// <summary>
	/// Passes all, so a hidden box is still measured. It reads the third bound, and First throws if
	/// no box with that art is printed.
	/// </summary>
	static int Width(Play p, string art) { return int.Parse(Controls(p, "Box", art, true).First().Groups[5].Value); }

	/// <summary>Interest of the open record panel, in per cent of its 360 px frame.</summary>
	static double Interest(Play p) { return Width(p, "interest_fill") / 3.6; }

	/// <summary>Experience on the bar (now_ener of max 50 over 296 px).</summary>
	static int Xp(Play p) { return (int)Math.Round(Width(p, "energy_bar") * 50 / 296.0); }

	/// <summary>A HUD number: 410 subscribers, 680 videos.</summary>
	static int Hud(Play p, int x) { return int.Parse(Regex.Match(p.Screen, "Box \"(-?\\d+)\" \\(" + x + ",62,").Groups[1].Value); }

	/// <summary>
	/// Uses the first match only; if nothing matches, group 1 is empty and int.Parse throws, which
	/// fails the test.
	/// </summary>
	static int Number(Play p, string pattern) { return int.Parse(Regex.Match(p.Screen, pattern).Groups[1].Value); }

	/// <summary>Views column (x 530) of each video row, newest first.</summary>
	static List<int> Views(Play p) { return Regex.Matches(p.Screen, "Box \"(\\d+)\" \\(530,").Select(m => int.Parse(m.Groups[1].Value)).ToList(); }

	/// <summary>Titles of the video rows, newest first.</summary>
	static List<string> Names(Play p) { return Regex.Matches(p.Screen, "Box \"([^\"]+)\" \\(190,\\d+,330,76\\)").Select(m => m.Groups[1].Value).ToList(); }

	/// <summary>Commands and lists of commands, in order.</summary>
	static string[] Seq(params object[] parts) { return parts.SelectMany(o => o as string[] ?? new[] { (string)o }).ToArray(); }

	/// <summary>
	/// Invariant culture keeps the decimal point a dot on any machine, so Wait(14.5) gives "wait
	/// 14.5".
	/// </summary>
	static string Wait(double s) { return "wait " + s.ToString(CultureInfo.InvariantCulture); }

	/// <summary>
	/// Records a simple vlog without picking a title. Its waits add up to 7 seconds, which the
	/// tests count toward the later waits they use to finish production.
	/// </summary>
	static readonly string[] Vlog = { "click Videos", "wait 2", "click RECORD", "wait 2", "click vlog_record", "wait 3" };

	/// <summary>Collects the oldest finished video, n times.</summary>
	static void Dismiss(Play p, int n = 1) { for (int i = 0; i < n; i++) p.Do("click " + Oldest(p)); }

	/// <summary>
	/// Used between steps that must fall on the next day, such as recording the daily vlog again or
	/// recovering interest.
	/// </summary>
	static void Rest(Play p) { p.Do("click rest", "wait 4", "click 0", "wait 2"); }

	/// <summary>
	/// Any occurrence of "log ERROR" anywhere in the history fails the test.
	/// </summary>
	static void NoErrors(Play p) { Assert.DoesNotContain("log ERROR", p.History); }

	// ---- what the player does ----

	[Fact]
	public void VideosButtonOpensTheScreenWhoseTabsAndSwipeChangePagesAndExitRestoresTheTopBar()
	{
		// A plain save has no Videos button until the Vlogs career element is bought.
		using var p = Play.FromSave();
		Assert.False(p.Shows("Button \"Videos\""));
		p.Do("click Career", "wait 2", "click Vlogs", "click buy", "click career_exit", "wait 3");
		// Snapshot taken before entering Videos, so the exit can be checked against it.
		string bar = TopBar(p);
		Assert.Contains("Button \"Videos\" (10,5,150,50)", bar);

		p.Do("click Videos", "wait 2");
		p.See("Choose a vlog type");
		// The first tab's highlight starts at x 15; after the drag it sits at 427 under the third
		// tab.
		p.See("Box \"\" (15,136,206,4) [tab_highlight]");
		p.Do("click Tags", "wait 1");
		p.See("Record tag challenges");
		Assert.False(p.Shows("Choose a vlog type"));
		// A right-to-left drag moves one page forward (Tags to Cooking), and the reverse drag at
		// the next step moves back.
		p.Do("drag 700 250 200 250", "wait 1");
		p.See("Cook a simple dish");
		p.See("Box \"\" (427,136,206,4) [tab_highlight]");
		Assert.False(p.Shows("Record tag challenges"));
		p.Do("drag 200 250 700 250", "wait 1");
		p.See("Record tag challenges");
		p.Do("click Vlogs", "wait 1");
		p.See("Choose a vlog type");

		// Leaving restores the office, checked both by its empty-channel prompt and by the
		// unchanged top bar.
		p.Do("click film_exit", "wait 2");
		Assert.False(p.Shows("Choose a vlog type"));
		p.See("Record your first video!");
		Assert.Equal(bar, TopBar(p));
		NoErrors(p);
	}

	/// <summary>The top bar's controls (without their numbers) as the office shows them.</summary>
	static string TopBar(Play p)
	{
		// Keeps lines tagged with top-bar art or reading "Channel", and strips the leading control
		// number so renumbering between screens does not break the comparison.
		return string.Join("\n", p.Screen.Split('\n').Where(l => Regex.IsMatch(l, "\\[(top_bar|section_button|rest|city|bell|title_box)\\]|\"Channel\"")).Select(l => Regex.Replace(l, "^ *\\d+ ", "")));
	}

	[Fact]
	public void SimpleVlogGoesIntoProductionWithThePickedTitleAndIsRefusedWithThreeVideosOrTooLittleEnergy()
	{
		// Owning only element 0 unlocks the simple vlog action.
		using var p = Play.FromSave(Films(0));
		p.Do("click Videos", "wait 2", "click RECORD", "wait 2");
		List<string> titles = Titles(p);
		Assert.Equal(3, titles.Distinct().Count());
		Assert.All(titles, t => Assert.StartsWith("Vlog: ", t));
		// The durations are read from the panel captions rather than assumed, and the waits below
		// are derived from them.
		int rec = Number(p, "\"Recording (\\d+) sec\""), edit = Number(p, "\"Editing (\\d+) sec\"");
		p.See("Publishing 12 sec");
		Match editing = Regex.Match(p.Screen, "Box \"Editing \\d+ sec\" \\((\\d+),457,(\\d+),");
		// For example, an Editing caption at x 200 with third bound 150 puts Publishing at x 350.
		p.See("Box \"Publishing 12 sec\" (" + (int.Parse(editing.Groups[1].Value) + int.Parse(editing.Groups[2].Value)) + ",457,");  // captions end to end
		// The bar loses about 37.5 px per energy point: 300 minus 37.5 is 262.5, which shows as
		// 263, and after a second point it shows 225.
		Assert.Equal(300, Width(p, "exp_bar"));  // energy 8 of 8
		int xp0 = Xp(p);

		p.Do("click " + titles[1], "click vlog_record", "wait 3");
		p.See("Box \"" + titles[1] + "\"");
		p.See("Box \"Simple vlog\" (360,183");
		p.See("Box \"Recording\"");
		// Three seconds of recording already passed in the wait after vlog_record, so with
		// recording 10 and editing 8 this waits 11 and lands halfway through editing.
		p.Do(Wait(rec - 3 + edit / 2.0));
		p.See("Box \"Editing\"");
		Assert.Equal(263, Width(p, "exp_bar"));  // 7 of 8
		int half = Xp(p) - xp0;
		p.Do(Wait(edit / 2.0 + 6));
		p.See("Box \"Publishing\"");
		Assert.Equal(225, Width(p, "exp_bar"));  // 6 of 8
		int exp = Xp(p) - xp0;
		Assert.InRange(exp, 8, 16);              // the channel's first simple vlog
		// Half the experience arrives mid-editing; integer division means exp 15 expects 7.
		Assert.Equal(exp / 2, half);
		p.Do("wait 7");
		p.See("Click to collect");

		// Two more vlogs bring production to three rows, the point at which RECORD refuses.
		p.Do(Seq(Vlog, Vlog));
		Assert.Equal(3, Rows(p));
		p.Do("click Videos", "wait 2", "click RECORD");
		p.See("Box \"Too many videos in production\"");
		p.Do("wait 2");
		Assert.Empty(Titles(p));
		// Waiting 28 seconds finishes the queued videos, and dismissing two leaves a single row,
		// so the refusal below comes from energy rather than the row limit.
		p.Do("click film_exit", "wait 28");
		Dismiss(p, 2);
		Assert.Equal(1, Rows(p));
		p.Do(Vlog);  // the fourth video spends the last 2 energy
		p.Do("click Videos", "wait 2", "click RECORD");
		p.See("Box \"Not enough energy\"");
		p.Do("wait 2");
		Assert.Empty(Titles(p));
		NoErrors(p);
	}

	[Fact]
	public void DailyVlogIsRecordedOnceADayWithTheDefaultOrATypedName()
	{
		// Owning element 1 unlocks the daily vlog, which is the second action button on the Vlogs
		// page.
		using var p = Play.FromSave(Films(0, 1));
		p.Do("click Videos", "wait 2");
		p.Do("click " + Action(p, 1), "wait 2");
		p.See("Box \"Daily vlog day 1\"");
		p.Do("click vlog_record", "wait 3");
		p.See("Box \"Daily vlog day 1\" (190,");
		p.See("Box \"Daily vlog\" (360,");

		// After recording, that button reads DONE TODAY and opens no name field.
		p.Do("click Videos", "wait 2", "click DONE TODAY");
		p.See("Box \"Already recorded today, come back tomorrow\"");
		p.Do("wait 2");
		Assert.DoesNotContain("[name_field]", p.Screen);

		p.Do("click film_exit", "wait 26");
		Dismiss(p);
		Rest(p);
		p.Do("click Videos", "wait 2");
		// After Rest the same button is labelled RECORD again.
		Assert.Equal("RECORD", Regex.Match(p.Screen, "(?m)^ *" + Action(p, 1) + " Button \"(\\w+)\"").Groups[1].Value);
		p.Do("click " + Action(p, 1), "wait 2");
		p.See("Box \"Daily vlog day 2\"");
		// The typed text replaces the default "Daily vlog day N" as the row title.
		p.Do("type " + p.Number("TextArea", "") + " Trip to the sea", "click vlog_record", "wait 3");
		p.See("Box \"Trip to the sea\" (190,");
		NoErrors(p);
	}

	[Fact]
	public void LockedActionsAndTheVideosNeverMadeShowTheirMessages()
	{
		// Element 1 is left unowned to show the unlock message, while bought elements with no
		// recording yet show "//Not available yet".
		using var p = Play.FromSave(Films(0, 2, 5, 7, 9));
		p.Do("click Videos", "wait 2");
		p.Do("click " + Action(p, 1));
		p.See("Box \"Unlock this in your career first\"");
		p.Do("click " + Action(p, 2));  // Q&A vlog, bought
		p.See("Box \"//Not available yet\"");

		p.Do("click Tags", "wait 1", "click NO PROPOSALS");
		p.See("Box \"No channel has proposed a tag yet. Wait for a letter.\"");
		p.Do("click " + Action(p, 1));
		p.See("Box \"Unlock this in your career first\"");

		p.Do("click Cooking", "wait 1");
		p.Do("click " + Action(p, 0));
		p.See("Box \"Unlock this in your career first\"");
		p.Do("click " + Action(p, 1));  // baking, bought
		p.See("Box \"//Not available yet\"");
		// The message is gone within three seconds.
		p.Do("wait 3");
		Assert.False(p.Shows("Not available yet"));
		p.Do("click " + Action(p, 2));  // grill, bought
		p.See("Box \"//Not available yet\"");

		// None of these clicks opened a record panel or started a video.
		Assert.Empty(Titles(p));
		p.Do("click film_exit", "wait 2");
		Assert.Equal(0, Rows(p));
		p.See("Record your first video!");
		NoErrors(p);
	}

	[Fact]
	public void TagProposalArrivesWithItsLetterAndRecordingOneRemovesExactlyThatOneAndAnOwnTagTakesATypedOrProposedName()
	{
		// Two saved proposals plus buying Suggested tags, which brings a third proposal by letter.
		using var p = Play.FromSave(With(Films(0, 8), Proposals((0, "GamerPro"), (1, "TechGuru"))));
		p.Do("click Career", "wait 2", "click Suggested tags", "click buy", "click career_exit", "wait 1");
		p.See("Box \"New message\"");
		p.Do("wait 4", "click bell", "wait 1", "click Tag challenge", "wait 1");
		// Takes the proposed title and the sender from the letter so the later checks can use
		// them.
		Match letter = Regex.Match(p.Screen, "Box \"Hi! / I challenge you to record / \"([^\"]+)\" / It will be fun! / Greetings from / (\\w+) / \"");
		Assert.True(letter.Success, p.Screen);
		string third = letter.Groups[1].Value, from = letter.Groups[2].Value;
		p.Do("click Close", "wait 1", "click bell", "wait 1");

		string[] suggested = { "click Videos", "wait 2", "click Tags", "wait 1", "click RECORD", "wait 2" };
		p.Do(suggested);
		// The saved proposals come first in their saved order, followed by the one from the
		// letter.
		Assert.Equal(new[] { "Ice bucket challenge", "My morning routine tag", third }, Titles(p));
		p.Do("click My morning routine tag", "click tag_record", "wait 3");
		// The title gets the channel saved with that proposal appended, and only that proposal
		// leaves the list.
		p.See("Box \"My morning routine tag #TechGuru\"");
		p.Do(suggested);
		Assert.Equal(new[] { "Ice bucket challenge", third }, Titles(p));
		p.Do("click tag_record", "wait 3");  // the first one, preselected
		p.See("Box \"Ice bucket challenge #GamerPro\"");

		p.Do("click Videos", "wait 2", "click Tags", "wait 1");
		// The second Tags action opens the own-tag panel.
		p.Do("click " + Action(p, 1), "wait 2");
		string proposed = OwnTagProposal(p);
		p.Do("type " + p.Number("TextArea", "") + " Ten facts about my cat", "click tag_record", "wait 3");
		p.See("Box \"Ten facts about my cat\" (190,");
		// A typed name wins over the proposed one.
		Assert.False(p.Shows("Box \"" + proposed + "\" (190,"));

		// Dismissing one finished video frees a production slot for the next recording.
		p.Do("wait 26");
		Dismiss(p);
		p.Do(suggested);
		Assert.Equal(new[] { third }, Titles(p));
		p.Do("click tag_record", "wait 3");
		p.See("Box \"" + third + " #" + from + "\"");

		p.Do("wait 26");
		// All three rows are cleared and the day advanced before the own tag is recorded with its
		// proposed name unchanged.
		Dismiss(p, 3);
		Rest(p);
		p.Do("click Videos", "wait 2", "click Tags", "wait 1");
		p.Do("click " + Action(p, 1), "wait 2");
		proposed = OwnTagProposal(p);
		p.Do("click tag_record", "wait 3");
		p.See("Box \"" + proposed + "\" (190,");
		NoErrors(p);
	}

	/// <summary>The name an open own-tag panel proposes.</summary>
	static string OwnTagProposal(Play p)
	{
		// The proposal is the Box on the line right after the "Suggested title:" label.
		Match m = Regex.Match(p.Screen, "Box \"Suggested title:\" \\(.*\\n *\\d+ Box \"([^\"]+)\" \\(");
		Assert.True(m.Success, p.Screen);
		return m.Groups[1].Value;
	}

	[Fact]
	public void CookingVideoTakesThePickedDishIntoProduction()
	{
		using var p = Play.FromSave(Films(0, 3));
		p.Do("click Videos", "wait 2", "click Cooking", "wait 1", "click RECORD", "wait 2");
		List<string> dishes = Titles(p);
		Assert.Equal(3, dishes.Distinct().Count());
		p.See("Box \"Cooking\" (28,148");
		p.Do("click " + dishes[2], "click cooking_record", "wait 3");
		// The row title prefixes the picked dish with one of these cooking verbs.
		Assert.Matches("Box \"(Cooking|Making|Preparing|Whipping up|Serving|Tasting) " + Regex.Escape(dishes[2]) + "\" \\(190,", p.Screen);
		p.See("Box \"Cooking\" (360,");
		p.See("Box \"Recording\"");
		Assert.Equal(1, Rows(p));
		NoErrors(p);
	}

	[Fact]
	public void FinishedVideosAddSubscribersAndDismissedInOrderAddTheirViewsAndWithThePartnershipTheirCoins()
	{
		// Starting at 97 subscribers means three videos cross 100.
		using var p = Play.FromSave(With(Films(0), "f\tSuby_##\t97"));
		p.Do(Seq(Vlog, Vlog, Vlog, "wait 27"));
		Assert.Equal(3, Regex.Matches(p.Screen, "Click to collect").Count);
		Assert.Equal(3, Hud(p, 680));
		int subs = Hud(p, 410);
		// Each finished video adds between 3 and 11 subscribers.
		Assert.InRange(subs - 97, 3 * 3, 3 * (8 + 3));
		List<int> views = Views(p);
		List<string> names = Names(p);

		// Only the lowest row can be collected, so clicking the newest changes nothing.
		p.Do("click " + Controls(p, "Button", "video_row").First().Groups[1].Value);  // the newest: not yet
		Assert.Equal(names, Names(p));
		p.Do("click " + Oldest(p));  // the lowest row, while two remain
		// Names are listed newest first, so the first two remain after the oldest is collected.
		Assert.Equal(names.Take(2), Names(p));
		p.See("Box \"New message\"");
		Dismiss(p, 2);
		p.Do("wait 4");
		Assert.Equal(0, Rows(p));
		p.See("Box \"Videos: 3\"");
		p.See("Box \"Views: " + views.Sum() + "\"");
		// Earned stays 0 until the partnership starts.
		p.See("Box \"Earned: 0\"");
		p.Do("click bell", "wait 1");
		Assert.Single(Regex.Matches(p.Screen, "Button \"Your first video\""));
		Assert.Single(Regex.Matches(p.Screen, "Button \"100 subscribers!\""));
		p.Do("click bell", "wait 1");

		Rest(p);  // at 100 subscribers the partnership begins
		p.Do(Seq(Vlog, "wait 26"));
		p.Do("click " + Oldest(p), "wait 1");
		int earned = Number(p, "Box \"Earned: (\\d+)\"");
		Assert.InRange(earned, 1, 3);  // (3..7 + 0.2 * 3 earlier vlogs) / 2 below 450 subscribers
		p.Do("click bell", "wait 1");
		// The 100-subscribers notice is not sent a second time.
		Assert.Single(Regex.Matches(p.Screen, "Button \"100 subscribers!\""));
		NoErrors(p);
	}

	// ---- the rules behind it ----

	[Fact]
	public void AFinishedRowShowsTheWholeCoinsItPays()
	{
		// Five earlier vlogs make the coins whole (3..7 + 0.2 * 5); the row's frame-by-frame count ends just below them.
		using var p = Play.FromSave(With(Films(0), "f\tSuby_##\t500", "i\t#_partnershipON\t1", "i\t#_TubeTycoon_Vlogi_ProsteVlogiLoncznie\t5"));
		// With the partnership already on, the coin figure at x 605 of the finished row must equal
		// the Earned total once the row is collected.
		p.Do(Seq(Vlog, "wait 26"));
		int coins = Number(p, "Box \"(\\d+)\" \\(605,");
		p.Do("click " + Oldest(p), "wait 1");
		Assert.Equal(Number(p, "Box \"Earned: (\\d+)\""), coins);
	}

	[Fact]
	public void TagProposalsStopAtThree()
	{
		// With three saved proposals, buying Suggested tags sends no letter, and the list keeps
		// its three saved titles.
		using var p = Play.FromSave(With(Films(0), Proposals((0, "GamerPro"), (1, "TechGuru"), (3, "FunnyCat"))));
		p.Do("click Career", "wait 2", "click Suggested tags", "click buy", "click career_exit", "wait 5");
		Assert.DoesNotContain("New message", p.History);
		p.Do("click bell", "wait 1");
		Assert.False(p.Shows("Tag challenge"));
		p.Do("click bell", "wait 1", "click Videos", "wait 2", "click Tags", "wait 1", "click RECORD", "wait 2");
		Assert.Equal(new[] { "Ice bucket challenge", "My morning routine tag", "Spicy food challenge" }, Titles(p));
	}

	[Fact]
	public void InterestFallsWithEachRecordingNotBelowZeroAndRecoversNextDayUpToAHundred()
	{
		// Interest is saved as 10 for index 0 and 95 for index 5.
		using var p = Play.FromSave(With(Films(0, 3, 8), "f\t#_TubeTycoon_Vlogi_Zainteresowanie_0\t10", "f\t#_TubeTycoon_Vlogi_Zainteresowanie_5\t95"));
		string[] vlog = { "click Videos", "wait 2", "click RECORD", "wait 2" };
		string[] ownTag = { "click Videos", "wait 2", "click Tags", "wait 1", "click RECORD", "wait 2" };  // the own tag (the suggested one is locked)
		p.Do(vlog);
		// The third argument is xUnit's decimal precision, so values are compared rounded to one
		// decimal place.
		Assert.Equal(10, Interest(p), 1);
		p.Do(Seq("click vlog_record", "wait 3", ownTag));
		Assert.Equal(100, Interest(p), 1);
		p.Do(Seq("click tag_record", "wait 3", vlog));
		Assert.Equal(0, Interest(p), 1);       // 10 - (15..34), not below 0
		p.Do("click vlog_record", "wait 26");
		Dismiss(p, 3);
		p.Do(ownTag);
		// A drop of 15 to 34, widened by half a point to allow for pixel rounding.
		Assert.InRange(100 - Interest(p), 14.5, 34.5);
		p.Do("click tag_record", "wait 26");
		Dismiss(p);
		Rest(p);
		p.Do(vlog);
		Assert.InRange(Interest(p), 9.5, 29.5);  // 0 + (10..29)
		p.Do("click vlog_record", "wait 3", "click Videos", "wait 2", "click Cooking", "wait 1", "click RECORD", "wait 2");
		Assert.Equal(100, Interest(p), 1);     // 95 + (10..29), not above 100
		NoErrors(p);
	}

	[Fact]
	public void AboveTwoHundredSubscribersADismissalBringsAFanNoticeThatChangesSubscribersByItsAmount()
	{
		// Starting at 300 subscribers with the first-video and 100-subscriber events marked done,
		// up to four dismissals are tried until a fan notice appears.
		using var p = Play.FromSave(With(Films(0), "f\tSuby_##\t300", "i\t#_100_Widzow_List\t1", "i\tGuiVideo_FirstVideo_##\t1"));
		Match fan = Match.Empty;
		int before = 0;
		for (int i = 0; i < 4 && !fan.Success; i++)
		{
			p.Do(Seq(Vlog, "wait 26"));
			before = Hud(p, 410);
			p.Do("click " + Oldest(p));
			fan = Regex.Match(p.Screen, "Box \"Subscribers (gained|lost)\".*\\n.*Box \"User (\\w+)\".*\\n.*Box \"[+-]?(\\d+) subscribers\"");
		}
		Assert.True(fan.Success, "no fan notice acted in four dismissals:\n" + p.History);
		p.Do("wait 4");
		// The sign comes from "gained" or "lost", so lost 12 gives -12.
		int amount = int.Parse(fan.Groups[3].Value) * (fan.Groups[1].Value == "gained" ? 1 : -1);
		Assert.InRange(Math.Abs(amount), 0, 79);  // the band below 500 subscribers
		// Four seconds after the notice, the subscribers HUD equals the count before the dismissal
		// plus the signed amount.
		Assert.Equal(before + amount, Hud(p, 410));
		NoErrors(p);
	}
}
