/*
 * Starts a new channel through the menu and the form with Play.ToOffice. It then checks the
 * office's top bar, the exit dialog, the bug-report tab, the career tree and the frame-time
 * counter against the printed screen.
 */
using Xunit;

public class OfficeTests
{
	[Fact]
	public void OfficeShowsTheNewChannelAndTheTopBar()
	{
		using var p = new Play();
		p.ToOffice();
		Assert.Equal("Game", p.Scene);
		foreach (string s in new[] { "Box \"Kasia\"", "[avatar3]", "Box \"100 $\"", "Record your first video!", "[exp_bar]", "[energy_frame]", "Button \"Career\"", "Box \"Channel\"" })
			p.See(s);
		// The Videos button is missing until the Vlogs career element is bought.
		Assert.False(p.Shows("Button \"Videos\""));
	}

	[Fact]
	public void EscapeOpensTheExitDialogWhoseButtonsCloseItOrEndTheGame()
	{
		using var p = new Play();
		p.ToOffice().Do("key Escape", "wait 1");
		p.See("Quit the game?");
		p.Do("click Stay", "wait 1");
		Assert.False(p.Shows("Quit the game?"));
		p.Do("key Escape", "wait 1", "click Quit");
		// Quit shows as the quit marker in the printout.
		Assert.Contains("== The game quit.", p.Screen);
	}

	[Fact]
	public void BugReportTabSlidesOutThenOpensTheFeedbackAddress()
	{
		using var p = new Play();
		p.ToOffice();
		Assert.False(p.Shows("Report a bug"));
		p.Do("click bug_icon");
		p.See("Report a bug");
		p.Do("click Report a bug");
		Assert.Contains("log OpenURL http://feedback.userreport.com/YOUR-FEEDBACK-FORM-ID-LANGUAGE-1/", p.Screen);
	}

	[Fact]
	public void CareerTreeSellsOnlyWhatIsUnlockedAndAffordableAndRebuildsTheTopBar()
	{
		using var p = new Play();
		p.ToOffice().Do("click Career", "wait 2");
		foreach (string s in new[] { "Box \"Films\"", "Box \"Other\"", "Box \"Games\"", "Box \"Vlogs\"", "Unlocks the Videos screen", "Cost: 1", "Points: 1", "[buy]" })
			p.See(s);
		p.Do("click Daily vlog");
		p.See("Box \" / Vlogs\"");
		// Daily vlog needs Vlogs first, so clicking cannot_buy keeps the one point.
		p.Do("click cannot_buy");
		p.See("Points: 1");
		p.Do("click Vlogs", "click buy");
		p.See("[bought]");
		p.See("Points: 0");
		p.Do("click Daily vlog");
		p.See("[cannot_buy]");
		// Leaving the tree rebuilds the top bar with Videos alone, since Games was not bought.
		p.Do("click career_exit", "wait 3");
		p.See("Button \"Videos\"");
		Assert.False(p.Shows("Button \"Games\""));
		p.Do("click Career", "wait 2");
		p.See("[career_exit]");
	}

	[Fact]
	public void FpsCounterOpensItsWindowAndTheChartsShowTheirPoints()
	{
		using var p = new Play();
		p.ToOffice();
		Assert.Matches("Label \"[0-9.]+ ms +\\(30 fps", p.Screen);
		p.See("Window \"Wykres\"");
		p.See("Window \"My Window\"");
		p.See("[chart_segment]");
		int windows = p.Screen.Split("Window \"").Length;
		// The unlabelled button at the screen's top-left corner opens another window, so the count
		// of printed windows grows.
		p.Do("click " + System.Text.RegularExpressions.Regex.Match(p.Screen, "(\\d+) Button \"\" \\(0,0,200,23\\)").Groups[1].Value);
		Assert.True(p.Screen.Split("Window \"").Length > windows);
	}
}
