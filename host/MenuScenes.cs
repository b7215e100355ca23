// Scenes 0-3 as the Inspector held them: Intro, Languages, Menu, ADS.
using DemoApplication;
using UnityEngine;
using static Inspector;

static class MenuScenes
{
	public static void Intro()
	{
		Add<ScriptVideoIntro>(Go("Intro"));
	}

	public static void Languages()
	{
		Skala();
		Add<WyborJezyka>(Go("WyborJezyka"), w =>
		{
			w.LanguagesFile = LanguageFiles();
			w.GUI_R = L(R(327, 160, 200, 50));
			w.GUI_S = L(S(22, White, "button"));
			w.odstep = 70;
		});
	}

	public static void Menu()
	{
		LanguagesObject("@");
		Skala();
		GameObject root = Go("Menu");
		skalaMenu scale = Add<skalaMenu>(root, s => { s.guir = R(0, 0, 854, 480); s.tlo = S(0, C(0, 0, 0, 1), "bar"); });
		Menu menu = Add<Menu>(root, m =>
		{
			m.wersja = "1.0";
			m.IdWersja = "10";
			m.GUI_R = L(
				R(0, 0, 854, 480),      // 0 background
				R(227, 90, 400, 310),   // 1 panel
				R(327, 380, 200, 50),   // 2 start button
				R(10, 452, 200, 24),    // 3 version
				R(327, 130, 200, 50),   // 4 new game
				R(327, 190, 200, 50),   // 5 load game
				R(327, 250, 200, 50),   // 6 info
				R(327, 310, 200, 50),   // 7 language
				R(0, 0, 0, 0),          // 8 unused
				R(0, 0, 854, 480),      // 9 caption backdrop, tap to go on
				R(0, 0, 0, 0),          // 10 unused
				R(327, 500, 200, 50),   // 11 info back (slides up to 400)
				R(177, 60, 500, 330),   // 12 info panel
				R(227, 80, 400, 30),    // 13 credit name
				R(127, -180, 600, 200), // 14 caption panel (slides down 300)
				R(127, 320, 600, 8),    // 15 caption panel bottom line
				R(127, 112, 600, 8),    // 16 caption panel top line
				R(147, 150, 560, 40),   // 17 caption line 1
				R(147, 200, 560, 80),   // 18 caption line 2
				R(700, 270, 48, 48),    // 19 next button
				R(177, 60, 500, 330),   // 20 credits panel (first frame)
				R(227, 185, 400, 30),   // 21 second credit (first frame)
				R(227, 110, 400, 24),   // 22 credit mail / role
				R(227, 215, 400, 24),   // 23 second role (first frame)
				R(227, 250, 400, 24),   // 24 studio (first frame)
				R(277, 290, 300, 40),   // 25 link buttons (second one 54 lower)
				R(0, 440, 854, 40),     // 26 link bar
				R(317, 445, 220, 30),   // 27 site link
				R(367, 250, 32, 32));   // 28 social icons (+39, +79)
			m.GUI_S = L(
				S(0, White, "menu_background"),
				S(0, White, "panel"),
				S(30, White, "start_button"),
				S(14, Clear),
				S(22, Clear, "button"),
				new GUIStyle { fontSize = 22, normal = { textColor = Clear, background = Tex("button") }, onNormal = { background = Tex("button_save") } },
				S(22, Clear, "button"),
				S(22, Clear, "button"),
				S(0, Clear, "next"),
				S(0, Clear, "caption_backdrop"),
				S(0, Clear, "caption_panel"),
				S(22, White, "button"),
				S(0, White, "panel"),
				S(20, Clear),
				S(0, White, "caption_panel"),
				S(0, White, "line"),
				S(0, White, "line"),
				S(24, Clear),
				S(18, Clear),
				S(0, White, "next"),
				S(0, White, "panel"),
				S(0, White, "panel"),
				S(16, Clear),
				S(16, Clear),
				S(16, Clear),
				S(18, Clear, "link_button"),
				S(0, White, "bar"),
				S(16, Clear),
				S(0, White, "social"));
			m.GUI_C = L(Clear, White, Black0, Clear, White,
				Clear, Clear, Clear, Black0, Clear);
		});
		Register reg = Add<Register>(root, r =>
		{
			r.menu = menu;
			r.pomniejszPrzycisk = 1;
			var rects = L(
				R(0, 0, 854, 480),      // 0 backdrop
				R(327, 250, 200, 50),   // 1 confirm (drops 160)
				R(127, 30, 600, 370),   // 2 form panel
				R(127, 30, 600, 44),    // 3 form header
				R(147, 90, 150, 30),    // 4 name label
				R(307, 90, 250, 30),    // 5 name field
				R(147, 135, 150, 30),   // 6 gender label
				R(307, 130, 40, 40),    // 7 male
				R(357, 130, 40, 40),    // 8 female
				R(147, 185, 150, 30));  // 9 avatar label
			for (int i = 0; i < 9; i++) rects.Add(R(307 + 45 * i, 180, 40, 40));      // 10-18 avatars
			rects.Add(R(147, 235, 150, 30));                                           // 19 colour label
			for (int i = 0; i < 11; i++) rects.Add(R(307 + 36 * i, 235, 30, 30));     // 20-30 colours
			rects.Add(R(127, 30, 600, 44));                                            // 31 title
			rects.Add(R(227, 200, 400, 50));                                           // 32 loading
			r.GUI_R = rects;
			var styles = L(S(0, White, "backdrop"), S(24, Clear, "register_button"), S(0, White, "form"), S(0, White, "form_header"),
				S(18, White), S(18, White, "field"), S(18, White), S(0, White, "male"), S(0, White, "female"), S(18, White));
			for (int i = 1; i <= 9; i++) styles.Add(S(0, White, "avatar" + i));
			styles.Add(S(18, White));
			Color[] swatches = { C(0.9f, 0.2f, 0.2f, 1), C(0.9f, 0.5f, 0.1f, 1), C(0.95f, 0.85f, 0.2f, 1), C(0.5f, 0.8f, 0.2f, 1), C(0.1f, 0.6f, 0.3f, 1),
				C(0.2f, 0.7f, 0.8f, 1), C(0.2f, 0.4f, 0.9f, 1), C(0.5f, 0.3f, 0.8f, 1), C(0.9f, 0.4f, 0.7f, 1), C(0.5f, 0.5f, 0.5f, 1), C(0.15f, 0.15f, 0.15f, 1) };
			for (int i = 0; i < 11; i++) styles.Add(S(0, swatches[i], i == 0 ? "swatch" : null));
			styles.Add(S(0, White, "highlight"));
			styles.Add(S(22, White));
			styles.Add(S(26, Clear));
			r.GUI_S = styles;
			r.GUI_C = L(Black0, C(0.75f, 0, 0, 0), White, White, White, White, White, White);
		});
		AnimationVideo vid = Add<AnimationVideo>(root, v =>
		{
			v.register = reg; v.Anim = menu;
			for (int i = 0; i < 7; i++) { v.Tekst_1.Add(""); v.Tekst_2.Add(""); }
			v.przesunNapis1 = -19; v.przesunNapis2 = -19;
		});
		menu.animvid = vid; menu.reg = reg;
		Add<Animation_Menu>(root, a => a.Anim = menu);
		for (int i = 1; i <= 4; i++) { int p = i; Add<AnimationButton1>(root, a => { a.Anim = menu; a.przycisk = p; }); }
		Add<AnimExitMenu>(root, a => { a.Anim = menu; a.scale = scale; });
		Add<AnimMenuInput>(root, a => { a.Anim = menu; a.scale = scale; });
		Add<AnimToMenu>(root, a => { a.Anim = menu; a.scale = scale; a.przesun = 1; });
		Add<AnimToLanguages>(root, a => { a.Anim = menu; a.scale = scale; });
		Add<AnimationNewGame>(root, a => { a.Anim = menu; a.scale = scale; });
		Add<AnimLoad>(root, a => a.Anim = menu);

		// The analytics sit on objects of their own: AnalyticsBase switches its object off after the stats post.
		AnalyticsBase baza = Add<AnalyticsBase>(Go("AnalyticsBase"));
		Analytics an = Add<Analytics>(Go("Analytics"), a =>
		{
			a.BazaDanych = baza;
			for (char c = 'a'; c <= 'z'; c++) { a.Litery_male.Add("" + c); a.Litery_duze.Add("" + char.ToUpper(c)); }
			foreach (char c in "!@#$%^&*()-_=+?") a.Znaki_Specjalne.Add("" + c);
		});
		baza.an = an;
	}

	public static void Ads()
	{
		LanguagesObject("!");
		GameObject root = Go("ADS");
		Add<ADS>(root, a => { a.GUI_R = L(R(0, 0, 854, 480)); a.GUI_S = L(S(36, White, "ads_background")); });
		Add<LoaderTouchesController>(root, l => { l.gui_r = L(R(754, 20, 80, 80)); l.style = S(0, White, "rewarded_ad"); l.time = 1; });
	}
}
