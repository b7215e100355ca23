// One run of the game as the player sees it: boots the stand-in player with the scenes, runs frames,
// takes the typed commands and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Session
{
	public static readonly string[] Scenes = { "Intro", "Languages", "Menu", "ADS", "Game" };
	/// <summary>Game time that an input command runs after its frame, before the screen is printed.</summary>
	public const float Settle = 0.5f;

	public bool Ended { get; private set; }
	public string EndMessage { get; private set; }
	List<GUIControl> shown = new List<GUIControl>();

	public Session(string dataFolder, int width = 854, int height = 480, int? seed = null)
	{
		Player.Boot(dataFolder, width, height, seed, Scenes, Build);
		Run(1);
	}

	void Build(int index)
	{
		switch (index)
		{
			case 0: MenuScenes.Intro(); break;
			case 1: MenuScenes.Languages(); break;
			case 2: MenuScenes.Menu(); break;
			case 3: MenuScenes.Ads(); break;
			case 4: GameScene.Build(); break;
		}
	}

	void End(string message) { if (!Ended) { Ended = true; EndMessage = message; } }

	/// <summary>Runs frames for that much game time, or until the run ends.</summary>
	public void Run(float seconds)
	{
		int frames = (int)Math.Round(seconds / Player.FrameTime);
		for (int i = 0; i < frames && !Ended; i++) Frame();
	}

	void Frame()
	{
		Player.Frame();
		if (Player.Quitting) End("The game quit.");
	}

	/// <summary>Carries out one typed command and returns the printout.</summary>
	public string Do(string line)
	{
		string[] p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return "";
		string arg = line.Trim().Substring(p[0].Length).Trim();
		string note = "";
		switch (p[0])
		{
			case "show": break;
			case "wait": Run(Num(arg)); break;
			case "click":
				GUIControl c = Find(arg, "Button");
				if (c == null) return "no such button: " + arg + "\n";
				if (!Player.Click(c)) note = "(the click reached no button)\n";
				Run(Settle);
				break;
			case "type":
				int space = arg.IndexOf(' ');
				GUIControl t = Find(space < 0 ? arg : arg.Substring(0, space), "TextArea");
				if (t == null) return "no such text area: " + arg + "\n";
				if (!Player.Type(t, space < 0 ? "" : arg.Substring(space + 1))) note = "(the text reached no text area)\n";
				Run(Settle);
				break;
			case "key":
				if (!Enum.TryParse(arg, true, out KeyCode k)) return "no such key: " + arg + "\n";
				Player.Key(k);
				Run(Settle);
				break;
			case "drag":
				if (p.Length != 5) return "drag X1 Y1 X2 Y2\n";
				Player.Drag(Num(p[1]), Num(p[2]), Num(p[3]), Num(p[4]), 10);
				Run(Settle);
				break;
			case "quit": End("Quit by the player."); break;
			default: return "commands: show, wait S, click N|TEXT, type N TEXT, key NAME, drag X1 Y1 X2 Y2, quit\n";
		}
		return note + Screen();
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The N-th control as last printed, or the first button whose text (or art) contains TEXT.</summary>
	GUIControl Find(string what, string kind)
	{
		if (int.TryParse(what, out int n)) return n >= 0 && n < shown.Count && shown[n].Kind == kind ? shown[n] : null;
		var of = shown.Where(c => c.Kind == kind).OrderBy(c => c.Visible ? 0 : 1).ToList();
		return of.FirstOrDefault(c => c.Text.Contains(what, StringComparison.OrdinalIgnoreCase))
			?? of.FirstOrDefault(c => c.Text == "" && c.Art != null && c.Art.Contains(what, StringComparison.OrdinalIgnoreCase));
	}

	public string Screen()
	{
		shown = Player.Controls.ToList();
		var sb = new StringBuilder();
		sb.Append("== scene ").Append(Player.Scene).Append("  t=").Append(UnityEngine.Time.timeSinceLevelLoad.ToString("0.0", CultureInfo.InvariantCulture)).Append("s\n");
		foreach (GUIControl c in shown)
		{
			sb.Append(c.Index.ToString().PadLeft(3)).Append(' ').Append(c.Kind).Append(" \"").Append(Flat(c.Text)).Append("\" ").Append(c.Rect);
			if (c.Art != null) sb.Append(" [").Append(c.Art).Append(']');
			if (!c.Visible) sb.Append(" hidden");
			sb.Append('\n');
		}
		foreach (GameObject go in Player.Objects.Where(o => o.activeInHierarchy))
		{
			UnityEngine.UI.Text t = go.GetComponent<UnityEngine.UI.Text>();
			if (t != null && t.enabled && t.text != "") sb.Append("  text ").Append(go.name).Append(": ").Append(Flat(t.text)).Append('\n');
		}
		// Each distinct line once, with how often it came, in the order of its first showing.
		foreach (var g in Player.TakeLog().GroupBy(l => l))
			sb.Append("  log ").Append(Flat(g.Key)).Append(g.Count() > 1 ? " (x" + g.Count() + ")" : "").Append('\n');
		if (Ended) sb.Append("== ").Append(EndMessage).Append('\n');
		return sb.ToString();
	}

	static string Flat(string s) { return s.Replace("\r", "").Replace("\n", " / "); }
}
