using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the game through the start, as a player types it.</summary>
public sealed class Play : IDisposable
{
	public const int ServerPort = 18085;
	public readonly string Data;
	public readonly Session Session;
	public string Screen;
	/// <summary>Every printout of the run, in order.</summary>
	public string History = "";

	// The game's server addresses go to this machine, as the README's start does with http_proxy.
	[ModuleInitializer]
	internal static void Proxy() { Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ServerPort); }

	public Play(string data = null, int width = 854, int height = 480)
	{
		Data = data ?? Directory.CreateTempSubdirectory("tt-").FullName;
		Session = new Session(Data, width, height, seed: 7);
		Screen = Session.Screen();
	}

	public string Do(params string[] commands)
	{
		foreach (string c in commands) { Screen = Session.Do(c); History += Screen; }
		return Screen;
	}

	/// <summary>The number of the first control of that kind whose text (or art) contains what.</summary>
	public int Number(string kind, string what)
	{
		foreach (string line in Screen.Split('\n'))
		{
			Match m = Regex.Match(line, "^ *(\\d+) " + kind + " \"(.*)\" \\(.*?\\)(?: \\[(.*?)\\])?");
			if (m.Success && (m.Groups[2].Value.Contains(what) || m.Groups[3].Value == what)) return int.Parse(m.Groups[1].Value);
		}
		throw new Exception(kind + " " + what + " not on screen:\n" + Screen);
	}

	/// <summary>Fails, with the screen, unless the text is on a control that can be seen.</summary>
	public void See(string text) { Assert.True(Shows(text), "not seen: " + text + "\n" + Screen); }

	public bool Shows(string text) { return Screen.Split('\n').Any(l => l.Contains(text) && !l.EndsWith(" hidden")); }

	/// <summary>A component of the loaded scene, for state the printout cannot show.</summary>
	public static T Component<T>() where T : UnityEngine.Component { return UnityEngine.Player.Objects.Select(o => o.GetComponent<T>()).First(c => c != null); }

	/// <summary>The coins in the office's top strip.</summary>
	public int Coins { get { return int.Parse(Regex.Match(Screen, "Box \"(-?\\d+) \\$\" \\(550,62,").Groups[1].Value); } }

	public string Scene { get { return Regex.Match(Screen, "== scene (\\w+)").Groups[1].Value; } }

	/// <summary>First start: the language choice, then the menu with its buttons faded in.</summary>
	public Play ToMenu(string language = "English")
	{
		Do("click " + language, "click Start", "wait 1");
		return this;
	}

	/// <summary>New game from the menu: captions with Next, then the form filled in (name, gender, avatar, colour).</summary>
	public Play NewGameForm(string name)
	{
		Do("click New game", "wait 3");
		for (int i = 0; i < 7; i++) Do("click next", "wait 2.5");
		See("Button \"Create channel\"");
		Do("click Create", "wait 2");
		if (name != null) Do("type " + Number("TextArea", "") + " " + name);
		Do("click male", "click avatar3", "click " + Number("Button", "swatch"), "wait 1");
		return this;
	}

	/// <summary>A new game through the menu, the form and the interstitial, into the office.</summary>
	public Play ToOffice(string name = "Kasia")
	{
		ToMenu().NewGameForm(name).Do("click Create channel", "wait 8");
		return this;
	}

	static string savedDay2;

	/// <summary>
	/// A loaded game: a new channel that rested once (so the game saved day 2), with some saved
	/// values changed in its PlayerPrefs file ("t\tkey\tvalue", t = i, f or s), then Load game.
	/// </summary>
	public static Play FromSave(params string[] prefs)
	{
		if (savedDay2 == null)
		{
			var first = new Play();
			first.ToOffice().Do("click rest", "wait 4", "click 0", "wait 2");
			savedDay2 = first.Data;
		}
		string data = Directory.CreateTempSubdirectory("tt-").FullName;
		string file = Path.Combine(data, "PlayerPrefs.txt");
		var lines = File.ReadAllLines(Path.Combine(savedDay2, "PlayerPrefs.txt")).ToList();
		foreach (string pref in prefs)
		{
			string key = pref.Split('\t')[1];
			lines.RemoveAll(l => l.Split('\t')[1] == key);
			lines.Add(pref);
		}
		File.WriteAllLines(file, lines);
		var p = new Play(data);
		p.Do("click Start", "wait 1", "click Load game", "wait 6");
		return p;
	}

	public void Dispose() { try { Directory.Delete(Data, true); } catch (IOException) { } }
}
