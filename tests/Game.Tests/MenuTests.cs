/*
 * Plays the language choice, the main menu, the new-game form, the intro and the credits screen
 * through fresh Play sessions. It checks scenes, layout rects, saved prefs and logged OpenURL
 * calls. Several tests open a second Play on the same data folder to see what a restart keeps.
 */
using System.IO;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartButtonBringsTheMenuAndTheSiteLinkOpensItsAddress()
	{
		using var p = new Play();
		p.Do("click English");
		p.See("Button \"Start\"");
		Assert.False(p.Shows("New game"));
		p.Do("click Start", "wait 1");
		foreach (string b in new[] { "New game", "Load game", "About", "Language" }) p.See(b);
		Assert.Contains("Button \"Start\" (327,520,200,50)", p.Screen);
		p.Do("click studio-site");
		// The link does not change scene; it only writes an OpenURL line to the log.
		Assert.Contains("log OpenURL http://studio-site.example/tt\n", p.Screen);
	}

	[Fact]
	public void LanguageChoiceHoldsInTheNextRunAndTheMenuButtonLeadsBackToIt()
	{
		using var p = new Play();
		Assert.Equal("Languages", p.Scene);
		p.ToMenu("English");
		p.See("New game");
		// A second Play on the same folder skips the language scene and starts at the menu.
		using var next = new Play(p.Data);
		Assert.Equal("Menu", next.Scene);
		next.Do("click Start", "wait 1", "click Language", "wait 3");
		Assert.Equal("Languages", next.Scene);
		next.Do("click Polski", "click Start", "wait 1");
		next.See("Nowa gra");
	}

	[Fact]
	public void LanguageChoiceIsScaledToTheScreen()
	{
		// At 1280 by 720 both buttons are 300 wide and centred on x 640, half the screen width.
		using var p = new Play(width: 1280, height: 720);
		p.See("Button \"Polski\" (490,240,300,75)");
		p.See("Button \"English\" (490,345,300,75)");
	}

	[Fact]
	public void NewGameIsArmedOnlyWithARealNameAndSavesTheChannel()
	{
		using var p = new Play();
		// With no name typed, Create channel keeps the menu scene.
		p.ToMenu().NewGameForm(null).Do("click Create channel", "wait 3");
		Assert.Equal("Menu", p.Scene);
		// The text "Your name" is refused like an empty name.
		p.Do("type " + p.Number("TextArea", "") + " Your name", "click Create channel", "wait 3");
		Assert.Equal("Menu", p.Scene);
		p.Do("type " + p.Number("TextArea", "") + " Kasia", "wait 1", "click Create channel", "wait 3");
		Assert.Equal("ADS", p.Scene);
		string prefs = File.ReadAllText(Path.Combine(p.Data, "PlayerPrefs.txt"));
		// The saved prefs hold the form's answers and the values a new game starts with.
		foreach (string key in new[] { "i\tHave_Save\t1", "s\tPlayerName\tKasia", "i\tAvatar\t3", "i\tPlec\t1", "i\tMonety_##\t100", "i\tDni_##\t1", "i\tNie_Wczytuj_Do_Pierwszedo_Zapisu\t1" })
			Assert.Contains(key, prefs);
		p.Do("wait 4");
		Assert.Equal("Game", p.Scene);
	}

	[Fact]
	public void IntroCaptionsSettleInPlaceOnALargeScreen()
	{
		using var p = new Play(width: 3840, height: 2160);
		p.ToMenu().Do("click New game", "wait 3");
		p.See("Box \"You have a camera and a dream.\" (661,675,2518,180)");
	}

	[Fact]
	public void LoadGameDoesNothingWithoutASaveAndLoadsTheNextSceneWithOne()
	{
		using var p = new Play();
		// Without a save, Load game leaves the menu as it is.
		p.ToMenu().Do("click Load game", "wait 2");
		Assert.Equal("Menu", p.Scene);
		p.See("Load game");
		p.NewGameForm("Kasia").Do("click Create channel", "wait 8");
		using var next = new Play(p.Data);
		// Once a channel exists, Load game leads to the ADS scene.
		next.Do("click Start", "wait 1", "click Load game", "wait 1");
		Assert.Equal("ADS", next.Scene);
	}

	[Fact]
	public void InfoShowsCreditsOpensEachLinkAndGoesBack()
	{
		using var p = new Play();
		p.ToMenu().Do("click About", "wait 2");
		p.See("Adam \"Pixel\" Nowak");
		p.See("Piotr Lis");
		p.Do("click Download", "click Website");
		int social = p.Number("Button", "social");
		p.Do("click " + social, "click " + (social + 1), "click " + (social + 2));
		foreach (string url in new[] { "http://studio-site.example/tt/en/#download", "http://studio-site.example/tt/en", "http://twitter.com/SampleDeveloper", "http://facebook.com/SampleGamePage", "http://youtube.com/SampleDeveloper" })
			Assert.Contains("log OpenURL " + url + "\n", p.History);
		p.Do("click Back", "wait 3");
		p.See("New game");
		Assert.False(p.Shows("Piotr Lis"));
	}
}
