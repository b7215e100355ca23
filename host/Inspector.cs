// Helpers for the scene builders: what the Unity Inspector held (rects, styles, colours, placeholder art, text files).
using System.Collections.Generic;
using System.IO;
using UnityEngine;

static class Inspector
{
	public static Rect R(float x, float y, float w, float h) { return new Rect(x, y, w, h); }

	public static Color C(float r, float g, float b, float a) { return new Color(r, g, b, a); }

	public static readonly Color White = C(1, 1, 1, 1), Clear = C(1, 1, 1, 0), Black0 = C(0, 0, 0, 0);

	/// <summary>Blank placeholder art with a name.</summary>
	public static Texture2D Tex(string name, int w = 64, int h = 64) { return new Texture2D(w, h) { name = name }; }

	/// <summary>A style: font size, text colour (its alpha is the starting alpha), optional background.</summary>
	public static GUIStyle S(int size, Color text, string background = null)
	{
		var s = new GUIStyle { fontSize = size };
		s.normal.textColor = text; s.active.textColor = text;
		if (background != null) s.normal.background = Tex(background);
		return s;
	}

	public static List<T> L<T>(params T[] items) { return new List<T>(items); }

	public static GameObject Go(string name) { return new GameObject(name); }

	public static T Add<T>(GameObject go, System.Action<T> inspector = null) where T : Component, new() { return Player.Add(go, inspector); }

	/// <summary>The language files, index 0 Polish, 1 English.</summary>
	public static List<TextAsset> LanguageFiles()
	{
		var l = new List<TextAsset>();
		foreach (string n in new[] { "Polski", "English" })
			l.Add(new TextAsset(n, File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Languages", n + ".txt"))));
		return l;
	}

	/// <summary>The object named "Languages" that GameObject.Find looks up, with its text loader.</summary>
	public static Languages LanguagesObject(string id)
	{
		return Add<Languages>(Go("Languages"), l => { l.IDLoad = id; l.LanguagesFile = LanguageFiles(); });
	}

	/// <summary>Letterbox bars and the layout keys (written on level 1).</summary>
	public static skala Skala()
	{
		return Add<skala>(Go("skala"), s => { s.guir = R(0, 0, 854, 480); s.tlo = S(0, C(0, 0, 0, 1), "bar"); s.color = C(0, 0, 0, 1); });
	}
}
