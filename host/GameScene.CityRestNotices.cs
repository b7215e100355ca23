// Inspector values of the Game scene: city, brotherhood, shop, rest, message window, notices, letters, the save loader and the tools.
using System.Collections.Generic;
using UnityEngine;
using static Inspector;

static partial class GameScene
{
	static readonly Color Lit = new Color(1, 1, 1, 1), Unlit = new Color(1, 1, 1, 0);

	/// <summary>The channel icons: Powiadomienia.Baza_youtuberow and LoadGame.AvatarsWiadomosc hold the same Texture2D objects.</summary>
	static Texture2D[] youtuberIcons;

	static readonly string[] youtuberNames = { "TubeTeam", "GamerPro", "CookingQueen", "TechGuru", "TravelBug", "FunnyCat" };

	static Texture2D[] YoutuberIcons()
	{
		var t = new Texture2D[youtuberNames.Length];
		for (int i = 0; i < t.Length; i++) t[i] = Tex("yt_" + youtuberNames[i].ToLowerInvariant());
		return t;
	}

	static Vector2 Vec(float x, float y) { return new Vector2(x, y); }

	/// <summary>A style with a text offset (design units; the classes scale it in Start).</summary>
	static GUIStyle WithOffset(GUIStyle s, float x, float y) { s.contentOffset = Vec(x, y); return s; }

	/// <summary>A style whose normal background is one of its on-state textures (swapped by the code).</summary>
	static GUIStyle Swap(int size, Color text, Texture2D normal, Texture2D onActive, Texture2D onFocused)
	{
		GUIStyle s = S(size, text);
		s.normal.background = normal; s.onActive.background = onActive; s.onFocused.background = onFocused;
		return s;
	}

	/// <summary>n copies of one colour.</summary>
	static List<Color> Cs(int n, Color c) { var l = new List<Color>(); for (int i = 0; i < n; i++) l.Add(c); return l; }

	/// <summary>Screen.h / 480 from the layout keys, for values the code keeps in screen pixels.</summary>
	static float ScaleH() { return PlayerPrefs.HasKey("Screen.h") ? PlayerPrefs.GetFloat("Screen.h") / 480f : Screen.height / 480f; }

	static void Set(Miasto c)
	{
		c.GUI_R = L(
			R(0, 60, 854, 420),     // 0 city background
			R(0, 400, 854, 80),     // 1 street (tinted at random on each visit)
			R(0, 112, 1712, 150),   // 2 skyline strip, two screens wide (scrolls left, wraps at 856)
			R(165, 150, 150, 40),   // 3 building caption above the office (+140 brotherhood, +365 shop)
			R(175, 200, 130, 200),  // 4 office button
			R(315, 190, 130, 210),  // 5 brotherhood button
			R(515, 230, 160, 170)); // 6 shop button
		c.GUI_S = L(S(0, Lit, "city"), S(0, Lit, "street"), S(0, Lit, "skyline"), S(18, Lit, "city_caption"));
		c.GUI_C = L(Lit, C(0.5f, 0.7f, 0.5f, 1), Lit, Lit, C(0.55f, 0.75f, 1, 1), C(0.85f, 0.6f, 1, 1), C(1, 0.8f, 0.45f, 1));
		c.AnimacjaTextu = L(Vec(0, 0), Vec(0, -2), Vec(0, -4), Vec(0, -2));
		c.IDWybor = "0";
	}

	static void Set(Sklep c)
	{
		c.GUI_R = L(
			R(127, 515, 600, 330),  // 0 panel (slides up 400 to y 115, below the top bar's stats)
			R(147, 125, 520, 40),   // 1 title
			R(147, 170, 560, 240),  // 2 body, 9 lines
			R(677, 121, 44, 44));   // 3 close button
		c.GUI_S = L(S(0, Lit, "shop_panel"), S(22, Unlit), S(14, Unlit), S(0, Lit, "shop_close"));
		c.GUI_C = L(Lit, Unlit, Lit, Lit);
	}

	static void Set(BractwoW c)
	{
		c.GUI_R = L(
			R(0, 460, 854, 420),    // 0 backdrop (slides up 400 to y 60)
			R(20, 515, 814, 355),   // 1 panel (slides up 400 to y 115, below the top bar's stats)
			R(40, 125, 774, 30),    // 2 header above the price button (page 1; leaves 389 up after paying)
			R(40, 160, 774, 140),   // 3 description, 6 lines
			R(352, 310, 150, 50),   // 4 price button
			R(40, 509, 774, 26),    // 5 label above the brothers (page 2; comes 389 up to y 120)
			R(40, 684, 774, 24),    // 6 label below the brothers (to y 295)
			R(40, 539, 774, 140),   // 7 brothers' row backdrop (to y 150)
			R(90, 10, 100, 100),    // 8 brother 1 (in group 11)
			R(337, 10, 100, 100),   // 9 brother 2 (in group 11)
			R(584, 10, 100, 100),   // 10 brother 3 (in group 11)
			R(40, 539, 774, 140),   // 11 brothers' group (to y 150)
			R(-300, 114, 100, 6),   // 12 chosen-brother marker (in group 11; negative x = none chosen)
			R(860, 322, 424, 120),  // 13 potion board (slides 550 left to x 310 once a brother is chosen)
			R(860, 322, 424, 120),  // 14 potions' group (to x 310)
			R(60, 6, 100, 100),     // 15 left potion (in group 14)
			R(264, 6, 100, 100),    // 16 right potion (in group 14)
			R(-400, 110, 100, 6),   // 17 chosen-potion marker (in group 14; negative x = none chosen)
			R(670, 357, 170, 50),   // 18 buy-ability button (to x 120)
			R(377, -130, 100, 100), // 19 flying brother/potion (in group 20; falls 360 to y 230)
			R(0, 0, 854, 480),      // 20 particles' group
			R(423, 330, 8, 8),      // 21 particle origin (in group 20)
			R(0, 60, 854, 420),     // 22 flash after a purchase
			R(900, 125, 560, 300),  // 23 ability panel (off screen; moves to rect 24's x after a purchase)
			R(147, 125, 560, 300),  // 24 ability panel's shown position (only x is read)
			R(147, 125, 560, 300),  // 25 unused (the panel's three texts share rect 23)
			R(786, 120, 40, 40));   // 26 close button
		Texture2D dim = Tex("brotherhood_backdrop"), spark = Tex("spark"), locked = Tex("price_locked");
		c.GUI_S = L(
			Swap(0, Lit, dim, dim, Tex("brotherhood_backdrop_lit")),
			S(0, Lit, "brotherhood_panel"),
			S(20, Unlit),
			S(14, Unlit),
			Swap(22, Unlit, locked, Tex("price_open"), locked),
			S(16, Lit),
			S(14, Lit),
			S(0, Lit, "brothers_row"),
			S(0, Lit, "brother_1"),
			S(0, Lit, "brother_2"),
			S(0, Lit, "brother_3"),
			S(16, Unlit),
			S(0, Lit, "brother_marker"),
			S(0, Lit, "potion_board"),
			S(0, Lit),
			S(0, Lit, "potion_slot"),
			S(0, Lit, "potion_slot"),
			S(0, Lit, "potion_marker"),
			S(16, C(0, 0, 0, 0.4f), "buy_ability"),
			S(0, Lit, "flying_item"),
			S(0, Lit),
			Swap(0, Lit, spark, spark, Tex("spark_green")),
			S(0, Lit, "flash"),
			S(22, Unlit, "ability_panel"),
			WithOffset(S(16, Unlit), 0, 40),
			WithOffset(S(14, Unlit), 0, 80),
			S(0, Lit, "brotherhood_close"));
		c.GUI_C = Cs(27, Lit);
		foreach (int i in new[] { 2, 4, 22, 23 }) c.GUI_C[i] = Unlit;
		for (int i = 0; i < 3; i++)
			c.Potki.Add(new PotionII { name = L("", ""), texture = L(Tex("potion_" + (i + 1) + "a"), Tex("potion_" + (i + 1) + "b")) });
		for (int i = 0; i < 9; i++) c.PotionTexture.Add(Tex("potion_icon_" + i));
		float h = ScaleH();
		c.przesunY = 390 * h; c.przesunBrother = 85 * h; c.przesunPrzesunieciaPotionY = 70 * h;
		c.timePrzesunieciaPotion = 0.25f; c.timeBlue = 2;
	}

	static void Set(Odpoczynek c)
	{
		c.GUI_R = L(
			R(0, 0, 854, 480),      // 0 backdrop
			R(227, 230, 400, 60),   // 1 day title (grows from 0, then slides 158 up)
			R(40, 150, 360, 150),   // 2 level panel (rows 2-6 slide in from 500 left)
			R(55, 160, 330, 40),    // 3 level row
			R(55, 205, 330, 40),    // 4 max exp row
			R(55, 250, 330, 40),    // 5 third row
			R(55, 300, 330, 10),    // 6 unused (slides with the rows)
			R(55, 300, 330, 10),    // 7 unused (reset with the rows)
			R(55, 300, 330, 10),    // 8 unused (reset with the rows)
			R(55, 300, 330, 10),    // 9 unused (reset with the rows)
			R(55, 300, 330, 10),    // 10 unused (reset with the rows)
			R(440, 100, 380, 320),  // 11 money summary panel (labels, header, values)
			R(700, 100, 120, 320),  // 12 value column band
			R(440, 100, 380, 8),    // 13 summary top strip
			R(40, 432, 774, 40));   // 14 tip
		c.GUI_S = L(
			S(0, Lit, "rest_background"),
			S(28, Unlit),
			S(0, Lit, "level_panel"),
			S(18, Lit), S(18, Lit), S(18, Lit),
			S(14, Lit), S(14, Lit), S(14, Lit), S(14, Lit), S(14, Lit),
			S(0, Lit, "summary_panel"),
			S(0, Lit, "fill"),
			S(0, Lit, "summary_strip"),
			WithOffset(S(13, Unlit), 12, 0),
			WithOffset(S(13, Unlit), 12, 0),
			WithOffset(S(13, Unlit), 272, 0),
			S(14, Unlit));
		c.GUI_C = Cs(14, Lit);
		c.GUI_C[0] = Unlit; c.GUI_C[11] = Unlit; c.GUI_C[12] = C(0.2f, 0.2f, 0.25f, 0); c.GUI_C[13] = Unlit;
		for (int i = 0; i < 10; i++) c.NapisDown.Add("tip " + i);
		c.popSaldo = 100; c.Lvl = 1;
		c.pomniejszPrzycisk = 0;
	}

	static void Set(OknoKomunikatu c)
	{
		c.GUI_R = L(
			R(0, 290, 500, 290),    // 0 panel (in group 5; hidden at y 290, eases to y 1)
			R(20, 15, 460, 40),     // 1 title (in group 5)
			R(20, 60, 460, 150),    // 2 body, 6 lines (in group 5)
			R(30, 222, 200, 50),    // 3 left button (in group 5)
			R(270, 222, 200, 50),   // 4 right button (in group 5)
			R(177, 115, 500, 290),  // 5 the window's group, below the top bar's stats
			R(177, 115, 500, 290),  // 6 unused
			R(177, 115, 500, 290),  // 7 unused
			R(177, 115, 500, 290),  // 8 unused
			R(177, 115, 500, 290),  // 9 unused
			R(0, 0, 854, 480));     // 10 backdrop
		c.GUI_S = L(S(0, Lit, "dialog_panel"), S(22, Unlit), S(14, Unlit), S(18, Unlit, "dialog_button"), S(18, Unlit, "dialog_button"),
			S(14, Lit), S(0, Unlit, "dim"));
		c.GUI_C = Cs(7, Lit);
		c.GUI_C[6] = Black0;
	}

	static void Set(Powiadomienia c)
	{
		c.GUI_R = L(
			R(574, 395, 270, 70),   // 0 card: title and two lines (slides in from 410 right)
			R(582, 405, 50, 50),    // 1 channel icon
			R(574, 395, 270, 70),   // 2 unused (moves with the card)
			R(574, 395, 270, 70),   // 3 unused
			R(574, 395, 270, 70),   // 4 unused
			R(574, 395, 270, 70),   // 5 unused
			R(574, 395, 270, 70),   // 6 unused
			R(570, 391, 278, 78));  // 7 card shadow
		youtuberIcons = YoutuberIcons();
		GUIStyle icon = S(0, Lit);
		icon.normal.background = youtuberIcons[0];
		c.GUI_S = L(S(0, Lit, "toast_card"), icon, S(12, Lit), S(12, Lit), S(12, Lit), S(12, Lit), S(12, Lit),
			WithOffset(S(14, Lit), 66, 6), WithOffset(S(12, Lit), 66, 8), S(12, Lit), S(0, Lit, "toast_shadow"));
		c.GUI_C = Cs(5, Lit);
		for (int i = 0; i < youtuberNames.Length; i++)
			c.Baza_youtuberow.Add(new BazaYoutuberow { nazwa = youtuberNames[i], ikona = youtuberIcons[i], wplyw = Vec(0.8f + 0.1f * i, 1.2f + 0.1f * i) });
		c.time = 1.8f; c.przesunY = 2; c.kolejka = 0; c.NewInfo = false; c.wiecejWidzow_BractwoW = 1;
	}

	static void Set(CentrumPowiadomien c)
	{
		c.GUI_R = L(
			R(454, 112, 400, 368),  // 0 centre panel
			R(464, 116, 380, 34),   // 1 title
			R(464, 156, 380, 36),   // 2 first letter button (the next ones below)
			R(127, 112, 600, 360),  // 3 letter window (slides down from above)
			R(221, 122, 496, 30),   // 4 subject
			R(221, 156, 496, 30),   // 5 sender
			R(147, 122, 64, 64),    // 6 avatar
			R(147, 200, 560, 200),  // 7 body
			R(577, 416, 130, 40));  // 8 close
		c.GUI_S = L(S(0, Lit, "centre_panel"), S(20, Lit), S(16, Lit, "letter_row"), S(0, Lit, "letter_window"),
			S(20, Lit), S(16, Lit), S(0, Lit), S(16, Lit), S(16, Lit, "button"));
		c.GUI_C = L(Lit, Lit, Lit);
	}

	static void Set(BugRaport c)
	{
		c.GUI_R = L(
			R(0, 0, 116, 36),       // 0 caption button (in group 2; 116 left of the edge until the tab slides out)
			R(116, 2, 32, 32),      // 1 bug icon, the tab's visible edge (in group 2)
			R(0, 430, 150, 36));    // 2 the tab's group at the left screen edge, shows the version
		c.GUI_S = L(S(14, Lit, "bug_tab"), S(0, Lit, "bug_icon"), WithOffset(S(9, C(1, 1, 1, 0.6f)), 120, 24));
		c.GUI_C = L(Lit, Lit);
		c.TimeOn = 3;
	}

	static void Set(CP_NewList c)
	{
		c.idPole = -1;
	}

	static void Set(LoadGame c)
	{
		c.Avatars = new Texture2D[9];
		for (int i = 0; i < 9; i++) c.Avatars[i] = Tex("avatar" + (i + 1));
		if (youtuberIcons == null) youtuberIcons = YoutuberIcons();
		c.AvatarsWiadomosc = new List<Texture2D>(youtuberIcons) { Tex("studio"), Tex("youtuber") };
	}

	static void Set(FramesPerSecond c)
	{
		c.rect = R(4, 4, 300, 16);               // the label, over the invisible toggle button (0,0,200,23)
		c.windowRect = R(20, 80, 814, 130);      // the FPS bar chart window (54 bars, 15 apart)
		c.style = S(10, Lit);
		c.style2 = S(12, Lit, "debug_window");
		c.style3 = S(8, Lit, "fps_bar");
		c.colorBG = new Color32(0, 0, 0, 200);
		c.color = new Color32(0, 180, 0, 255);
		c.WykresFPS = L(60f);
		c.FPS_Suma = 60; c.FPS_Takt = 1;
		c.time = 0.5f;
	}

	static void Set(ScaleUI c)
	{
		c.guir = R(0, 0, 854, 480);
		c.tlo = S(0, C(0, 0, 0, 1), "bar");
		c.color = C(0, 0, 0, 1);
	}

	static void Set(Wykres c)
	{
		c.GUI_R = L(
			R(6, 200, 165, 130),    // 0 the window, at the left beside the office centre
			R(8, 110, 150, 14),     // 1 minimum label; its y is the chart's baseline, its width the chart's width
			R(8, 20, 150, 14),      // 2 unused (segments are drawn at the points)
			R(8, 56, 150, 14),      // 3 middle label (half way up)
			R(8, 20, 150, 14));     // 4 top label
		c.GUI_S = L(S(10, Lit), S(10, Lit), S(0, Lit, "chart_segment"), S(10, Lit), S(10, Lit));
		c.GUI_C = L(Lit, Lit, C(0.2f, 0.8f, 0.3f, 1), Lit, Lit);
		int[] suby = { 0, 3, 5, 4, 8, 7, 9, 10 };
		for (int i = 0; i < suby.Length; i++) c.PunktyWykresu.Add(new DataWykres { day = i + 1, Suby = suby[i] });
		c.SkalaOsiY = 10; c.SkalaOsiX = 7;
		c.refresh = true;
	}

	static void Set(ExampleClass c)
	{
		c.windowRect = R(683, 200, 165, 130);    // at the right beside the office centre
		c.tex = S(0, Lit, "chart_line");
		float[] heights = { 10, 20, 15, 25, 10 };
		foreach (float y in heights) c.Wykres.Add(new Wykres2 { Position = new Vector3(31, y, 0) });
		c.from = Vec(4, 0);
		c.wysokosc = 70; // the sum of the heights after the first, as the window computes it
	}
}
