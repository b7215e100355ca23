// Inspector values of the Game scene: the office, the top bar, the career tree, the video and games screens.
// Layout (854x480): top bar 0-60 (section buttons stacked at the left, titles in the middle, rest/city/bell
// at the right; the screens' exit buttons take the bell's place), the HUD strip 62-110 (drawn over every
// screen), the office / career / video screens below it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Inspector;

static partial class GameScene
{
	static void Set(GUIBack c)
	{
		// A new game (Register.DeleteSave's values; LoadGame does not load a fresh game).
		c.suby = 0; c.monety = 100; c.filmy = 0; c.dni = 1;
		c.max_ener = 50; c.now_ener = 0;
		c.max_exp = 8; c.now_exp = 8; c.real_exp = 8; c.licz_exp = 8;
		c.GUI_R = L(
			R(0, 0, 854, 480),      // 0 office background
			R(228, 62, 620, 28),    // 1 name + icons box
			R(234, 62, 170, 28),    // 2 player name
			R(410, 62, 130, 28),    // 3 subscribers
			R(550, 62, 120, 28),    // 4 coins
			R(680, 62, 70, 28),     // 5 videos
			R(760, 62, 84, 28),     // 6 day
			R(176, 62, 48, 48),     // 7 avatar box
			R(540, 96, 300, 10),    // 8 experience bar
			R(230, 96, 296, 10),    // 9 energy bar
			R(228, 94, 300, 14),    // 10 energy frame (its height spaces the stats rows)
			R(227, 160, 400, 200),  // 11 first-video hint / channel stats
			R(0, 0, 854, 480),      // 12 full-screen cover of the transitions
			R(227, 424, 400, 36));  // 13 slide-in notice
		c.GUI_S = L(
			S(0, White, "office"),
			S(0, White, "hud_box"),
			S(16, White),
			S(16, White),
			S(16, White),
			S(16, White),
			S(16, White),
			S(0, White, "avatar_frame"),
			S(0, White, "exp_bar"),
			S(0, White, "energy_bar"),
			S(0, White, "energy_frame"),
			S(18, White, "hint_box"),
			S(0, White, "cover"),
			S(18, C(1, 0.85f, 0.3f, 0)));
		c.GUI_C = L(White, White, White, C(0.3f, 0.7f, 1, 1), C(1, 0.8f, 0.2f, 1), White,
			White,           // 6 main view (hint, Escape gate)
			Black0);         // 7 cover
	}

	static void Set(GUIUpBelka c)
	{
		c.karieraH = 1; c.VlogiH = -2; c.GryH = -2;  // rows: y + 60*H; -2 is above the screen
		c.przesun = 370;
		c.LastName = "";
		var bell = new GUIStyle { fontSize = 12, normal = { textColor = White }, onNormal = { background = Tex("bell_count") }, onHover = { background = Tex("bell_count_new") } };
		bell.normal.background = bell.onNormal.background;
		c.GUI_R = L(
			R(0, 0, 854, 60),       // 0 top bar
			R(277, 10, 300, 40),    // 1 city title
			R(10, -55, 150, 50),    // 2 Career (row 1 at y 5)
			R(10, -55, 150, 50),    // 3 Videos
			R(10, -55, 150, 50),    // 4 Games
			R(0, 0, 0, 0),          // 5 unused
			R(686, 6, 48, 48),      // 6 rest
			R(740, 6, 48, 48),      // 7 city
			R(794, 6, 48, 48),      // 8 notifications
			R(826, 4, 22, 20),      // 9 notification counter
			R(380, 10, 200, 40),    // 10 section title (CenterName; slides 370 left)
			R(380, 10, 200, 40),    // 11 next title (ToName)
			R(380, 10, 200, 40),    // 12 third title (LastName)
			R(380, 10, 200, 40),    // 13 LastName box
			R(-150, 230, 340, 40)); // 14 city side label (rotated -90)
		c.GUI_S = L(
			S(0, White, "top_bar"),
			S(22, White),
			S(18, White, "section_button"),
			S(18, White, "section_button"),
			S(18, White, "section_button"),
			S(0, White),
			S(0, White, "rest"),
			S(0, White, "city"),
			S(0, White, "bell"),
			bell,
			S(22, White),
			S(22, Clear),
			S(22, Clear),
			S(22, White, "title_box"),
			S(18, Clear, "city_label"));
		c.GUI_C = L(White, White, White, White, White, White,
			White, White, White,    // 6-8 rest, city, notifications
			Clear,                  // 9 LastName box
			Clear);                 // 10 city label; shop/brotherhood close gate
	}

	static void Set(GUIKariera c)
	{
		c.PunktyExpa = 1;
		c.GUI_R = L(
			R(20, 150, 410, 326),   // 0 scroll-area group of the list
			R(0, 60, 854, 420),     // 1 background
			R(20, 116, 130, 30),    // 2 header Films
			R(160, 116, 130, 30),   // 3 header Other
			R(300, 116, 130, 30),   // 4 header Games
			R(0, 0, 410, 590),      // 5 list body (in the group)
			R(450, 116, 390, 34),   // 6 selected name
			R(450, 154, 390, 120),  // 7 description
			R(450, 280, 390, 24),   // 8 cost / fixed text
			R(450, 304, 390, 50),   // 9 requirement 1 (second line)
			R(450, 304, 390, 50),   // 10 requirement 2 (third line)
			R(794, 6, 48, 48),      // 11 exit
			R(450, 420, 200, 30));  // 12 points
		c.GUI_S = L(
			S(0, White),
			S(0, White, "career_background"),
			S(16, Clear, "career_header"),
			S(0, White),
			S(0, White),
			S(0, White, "career_list"),
			S(20, Clear),
			S(14, Clear),
			S(16, Clear),
			S(14, C(1, 0.6f, 0.5f, 0)),
			S(14, C(1, 0.6f, 0.5f, 0)),
			S(0, Clear, "career_exit"),
			S(18, Clear));
		c.GUI_C = L(
			Clear,                      // 0 shown gate
			Clear,                      // 1 background
			White,                      // 2 list body
			White,                      // 3 headers
			C(0, 0.72f, 0.83f, 0),      // 4 category accent (Films)
			White);                     // 5 exit
	}

	static void Set(ElemetyMask c)
	{
		ElementKariery E(int cost, params int[] req)
		{
			var e = new ElementKariery { IndexColor = C(1, 1, 1, 0.5f), BuyExp = cost, Wymaga = new List<WymaganieKariery>() };
			for (int i = 0; i < req.Length; i += 2) e.Wymaga.Add(new WymaganieKariery { Kategoria = req[i], Id = req[i + 1] });
			return e;
		}
		c.IndexExp_Filmy = L(E(1), E(1, 0, 0), E(1, 0, 0), E(2, 0, 0), E(2, 0, 1), E(2, 0, 3), E(3, 0, 4), E(3, 0, 5), E(2, 0, 2), E(3, 0, 1, 0, 6));
		c.IndexExp_Inne = L(E(1), E(2, 1, 0), E(2, 1, 1), E(3, 1, 2, 0, 6));
		c.IndexExp_Gry = L(E(1), E(2, 2, 0), E(99, 2, 1), E(2, 2, 1), E(99, 2, 3), E(99, 2, 4));  // 2, 4, 5: not available yet
		c.GUI_R = L(
			R(560, 360, 170, 50),   // 0 buy button (screen)
			R(0, 15, 90, 44));      // 1 element cell (in the list group; y = top margin)
		c.odstepY = 56;
		var buy = new GUIStyle { onNormal = { background = Tex("bought") }, onHover = { background = Tex("cannot_buy") }, focused = { background = Tex("buy") } };
		buy.normal.background = buy.onHover.background;
		c.GUI_S = L(
			S(0, White, "select_frame_flash"),
			S(0, White, "select_frame"),
			buy,
			S(12, White, "element_films"),
			S(12, White, "element_other"),
			S(12, White, "element_games"));
		c.GUI_C = L(C(1, 0.8f, 0.2f, 1), White, Clear);  // frame, unused, buy button (faded in)
	}

	static void Set(LockElement c)
	{
		c.update = true;
		c.alphaOtwarty = 0.6f;
		c.alphaZamkniety = 0.25f;
	}

	static void Set(AnimDrzewko c)
	{
		c.przesunPrzycisk = 1;
	}

	static void Set(GUIFilm c)
	{
		c.recordVlogInterest = L(100f, 100f, 100f, 100f, 100f, 100f);
		c.recordFilm_NumberRecorded = L(0, 0, 0, 0, 0, 0);
		c.Public = 12;
		c.GUI_R = L(
			R(0, 106, 854, 34),     // 0 tab strip (drawn over the pages)
			R(15, 108, 206, 28),    // 1 tab Vlogs (tab width = 206: one page per tab)
			R(221, 108, 206, 28),   // 2 tab Tags
			R(427, 108, 206, 28),   // 3 tab Cooking
			R(633, 108, 206, 28),   // 4 tab 4th page
			R(15, 136, 206, 4),     // 5 red highlight
			R(0, 140, 854, 280),    // 6 swipe area
			R(-2, 140, 858, 247),   // 7 page window (pages 854 apart)
			R(-2, 140, 858, 247),   // 8 page window height (280 while recording)
			R(-2, 140, 858, 195),   // 9 resized by Vlogi/Tagi/Sport
			R(794, 6, 48, 48),      // 10 exit
			R(7, 438, 839, 18),     // 11 production bar window
			R(0, 0, 0, 18),         // 12 recording segment (in the window)
			R(0, 0, 0, 18),         // 13 editing segment
			R(0, 0, 0, 18),         // 14 publishing segment
			R(7, 420, 400, 18),     // 15 bar title
			R(7, 457, 0, 18),       // 16 recording caption (laid out under its segment)
			R(7, 457, 0, 18),       // 17 editing caption
			R(7, 457, 0, 18));      // 18 publishing caption
		c.GUI_S = L(
			S(0, White, "tab_strip"),
			S(16, Clear, "tab"),
			S(16, Clear, "tab"),
			S(16, Clear, "tab"),
			S(16, Clear, "tab"),
			S(0, White, "tab_highlight"),
			S(0, White),
			S(0, White, "film_page"),
			S(0, White),
			S(0, White, "film_exit"),
			S(0, White),
			S(0, White, "bar_window"),
			S(12, Clear, "bar_rec"),
			S(12, Clear, "bar_edit"),
			S(12, Clear, "bar_publish"),
			S(14, Clear));
		c.GUI_C = L(
			Clear,                      // 0 tab strip
			C(0.93f, 0.33f, 0.26f, 0),  // 1 highlight (shown gate)
			Clear,                      // 2 page
			Black0,                     // 3 cover of the bar
			White,                      // 4 exit
			C(0.95f, 0.3f, 0.25f, 1),   // 5 recording
			C(1, 0.75f, 0.2f, 1),       // 6 editing
			C(0.3f, 0.75f, 0.35f, 1));  // 7 publishing
	}

	static void Set(GUIVideo c)
	{
		var phase = S(14, White);
		phase.hover.textColor = C(0.95f, 0.3f, 0.25f, 1);    // recording
		phase.active.textColor = C(1, 0.75f, 0.2f, 1);       // editing
		phase.focused.textColor = C(0.3f, 0.75f, 0.35f, 1);  // publishing
		c.GUI_R = L(
			R(190, 150, 330, 76),   // 0 title (its height + 8 is the row step)
			R(530, 154, 70, 22),    // 1 subscribers
			R(605, 154, 60, 22),    // 2 coins
			R(670, 154, 40, 22),    // 3 experience paid (phase count)
			R(715, 154, 50, 22),    // 4 comments
			R(190, 206, 560, 10),   // 5 recording bar
			R(190, 206, 560, 10),   // 6 editing bar (over 5)
			R(190, 206, 560, 10),   // 7 publishing bar (over 6)
			R(180, 146, 590, 76),   // 8 row button (collect a finished video)
			R(190, 182, 160, 20),   // 9 phase label
			R(360, 182, 160, 20),   // 10 category
			R(600, 180, 160, 22));  // 11 "collect" label of a finished row
		c.GUI_S = L(
			S(16, C(0, 0.2f, 0.3f, 1)),  // 0 title: red 0 until the reward turns it green
			S(0, White), S(0, White), S(0, White),
			S(14, White),
			S(0, White, "bar_rec"),
			S(0, White, "bar_edit"),
			S(0, White, "bar_publish"),
			S(0, White, "video_row"),
			S(0, White), S(0, White),
			phase,
			S(14, C(0.8f, 0.8f, 0.8f, 1)),
			S(16, C(1, 0.85f, 0.2f, 1)));
		c.GUI_C = L(White, C(0.95f, 0.3f, 0.25f, 1), C(1, 0.75f, 0.2f, 1), C(0.3f, 0.75f, 0.35f, 1));
	}

	// An action card of a video page: its background shows whether the action is open (active) or locked (focused).
	static GUIStyle PageCard(string art)
	{
		var s = S(18, Clear);
		s.active.background = Tex(art);
		s.focused.background = Tex(art + "_locked");
		s.normal.background = s.focused.background;
		return s;
	}

	// Vlogi and Tagi: rects and styles 7-19, the record panel that replaces the action cards (page coordinates).
	static IEnumerable<Rect> PagePanelRects()
	{
		return new[] {
			R(30, 44, 400, 40),     // 7 title choice 1
			R(30, 90, 400, 40),     // 8 title choice 2
			R(30, 136, 400, 40),    // 9 title choice 3
			R(10, 4, 838, 270),     // 10 panel background
			R(30, 8, 400, 30),      // 11 panel header
			R(660, 190, 160, 60),   // 12 record button (slides right)
			R(460, 80, 360, 16),    // 13 interest frame
			R(460, 80, 360, 16),    // 14 interest fill
			R(460, 50, 360, 26),    // 15 "interest" label
			R(460, 110, 360, 26),   // 16 "recorded so far"
			R(30, 60, 400, 40),     // 17 name field
			R(30, 120, 400, 26),    // 18 label above the suggested name
			R(30, 148, 400, 30) };  // 19 suggested name
	}

	static IEnumerable<GUIStyle> PagePanelStyles(string record)
	{
		return new[] {
			S(16, Black0, "title_choice"), S(16, Black0, "title_choice"), S(16, Black0, "title_choice"),
			S(0, White, "record_panel"),
			S(20, Clear),
			S(0, White, record),
			S(0, White, "interest_frame"),
			S(0, White, "interest_fill"),
			S(14, Clear), S(14, Clear),
			S(16, Black0, "name_field"),
			S(14, Clear),
			S(16, C(98 / 255f, 184 / 255f, 224 / 255f, 0)) };
	}

	static List<Color> PageColours() { return L(Clear, Clear, Clear, Clear, C(0.3f, 0.75f, 0.35f, 0)); }

	static void Set(Vlogi c)
	{
		c.przesun = 1; c.przesunEnd = 1;
		c.Name = ""; c.VideoCodziennyVlogName = "";
		for (int i = 0; i < 10; i++) { c.Vlog_Przymiotnik.Add("adjective" + i); c.Vlog_Rzeczownik.Add("noun" + i); }
		c.GUI_R = L(
			R(20, 34, 262, 150),    // 0 simple vlog card
			R(298, 34, 262, 150),   // 1 daily vlog card
			R(576, 34, 262, 150),   // 2 third vlog card
			R(20, 4, 818, 26),      // 3 page caption
			R(61, 192, 180, 40),    // 4 simple vlog action
			R(339, 192, 180, 40),   // 5 daily vlog action
			R(617, 192, 180, 40));  // 6 third action
		c.GUI_R.AddRange(PagePanelRects());  // 7-19
		c.GUI_S = L(PageCard("vlog_simple"), PageCard("vlog_daily"), PageCard("vlog_qa"), S(18, Clear),
			S(18, Clear, "action_button"), S(18, Clear, "action_button"), S(18, Clear, "action_button"));
		c.GUI_S.AddRange(PagePanelStyles("vlog_record"));
		c.GUI_C = PageColours();
	}

	static void Set(Tagi c)
	{
		c.przesun = 1; c.przesunEnd = 1;
		c.Name = ""; c.Tag_WlasnyTagName = ""; c.Tag_Proponowany = "";
		for (int i = 0; i < 20; i++) c.Tag_NagrajTag.Add("tag" + i);
		c.GUI_R = L(
			R(20, 34, 400, 150),    // 0 suggested tag card
			R(438, 34, 400, 150),   // 1 own tag card
			R(20, 4, 818, 26),      // 2 page caption
			R(130, 192, 180, 40),   // 3 suggested tag action
			R(548, 192, 180, 40),   // 4 own tag action
			R(0, 0, 0, 0),          // 5 unused (slides with the cards)
			R(0, 0, 0, 0));         // 6 unused
		c.GUI_R.AddRange(PagePanelRects());  // 7-19
		c.GUI_S = L(PageCard("tag_suggested"), PageCard("tag_own"), S(18, Clear),
			S(18, Clear, "action_button"), S(18, Clear, "action_button"), S(0, Clear), S(0, Clear));
		c.GUI_S.AddRange(PagePanelStyles("tag_record"));
		c.GUI_C = PageColours();
	}

	static void Set(Sport c)
	{
		c.przesun = 1; c.przesunEnd = 1;
		c.Name = "";
		for (int i = 0; i < 10; i++) c.Kulinarne_Nazwy.Add("dish" + i);
		for (int i = 0; i < 6; i++) c.Kulinarne_Nazwy_Czynnosci.Add("action" + i);
		c.GUI_R = L(
			R(20, 34, 262, 150),    // 0 cooking card
			R(30, 120, 242, 50),    // 1 cooking description
			R(298, 34, 262, 150),   // 2 baking card
			R(308, 120, 242, 50),   // 3 baking description
			R(576, 34, 262, 150),   // 4 grill card
			R(586, 120, 242, 50),   // 5 grill description
			R(61, 192, 180, 40),    // 6 cooking action
			R(339, 192, 180, 40),   // 7 baking action
			R(617, 192, 180, 40));  // 8 grill action
		c.GUI_R.AddRange(PagePanelRects().Take(10));  // 9-18: the dish choices take the title choices' place
		c.GUI_S = L(
			PageCard("cooking"), S(14, Clear), PageCard("baking"), S(14, Clear), PageCard("grill"), S(14, Clear),
			S(18, Clear, "action_button"), S(18, Clear, "action_button"), S(18, Clear, "action_button"));
		c.GUI_S.AddRange(PagePanelStyles("cooking_record").Take(10));  // 9-18
		c.GUI_S.AddRange(new[] { S(14, Clear), S(14, Clear), S(14, Clear) });  // 19-21 unused (faded with the panel)
		c.GUI_C = PageColours();
	}

	// The games screen (GUIGra) and the TubeStim store with its games.
	static void Set(GUIGra c)
	{
		c.GUI_R = L(
			R(0, 112, 854, 368),    // 0 background
			R(20, 116, 400, 34),    // 1 title
			R(620, 116, 100, 34),   // 2 store button
			R(730, 116, 100, 34),   // 3 exit button
			R(20, 156, 300, 24),    // 4 first owned game (the next ones 30 below: all 9 fit above y 426)
			R(330, 156, 500, 24),   // 5 its recorded count and interest
			R(20, 160, 600, 36));   // 6 no games yet
		c.GUI_S = L(S(0, Clear, "games_background"), S(20, Clear), S(16, Clear, "button"), S(16, Clear, "button"),
			S(16, Clear, "game_row"), S(14, Clear), S(16, Clear));
		c.GUI_C = L(Clear, White, White);
	}

	static void Set(TubeStim c)
	{
		c.przesunSlot = 0;
		c.Public = 12;
		c.recordSlotInterest = L(100f, 100f, 100f);
		c.GUI_R = L(
			R(0, 112, 854, 368),    // 0 background
			R(20, 116, 400, 34),    // 1 title
			R(730, 116, 100, 34),   // 2 back button
			R(20, 156, 814, 316),   // 3 the list (its rows scroll inside it)
			R(0, 0, 814, 28),       // 4 category row
			R(10, 0, 300, 34),      // 5 game name
			R(320, 0, 300, 34),     // 6 price and recorded count
			R(640, 0, 160, 34));    // 7 buy button / owned
		c.GUI_S = L(S(0, White, "store_background"), S(20, White), S(16, White, "button"), S(0, White),
			S(16, White, "category_row"), S(16, White), S(14, White), S(16, White, "buy_game"));
		c.GUI_C = L(White, White, White, White);
		c.Kategorie = L(
			Kategoria("Action", Gra("Block World", 0, true, 5), Gra("Space Raiders", 60, false, 4), Gra("Street Kart", 90, false, 3)),
			Kategoria("Strategy", Gra("Castle Lords", 80, false, 4), Gra("City Planner", 120, false, 3), Gra("Card Tactics", 50, false, 5)),
			Kategoria("Indie", Gra("Pixel Forest", 40, false, 4), Gra("Night Shift", 70, false, 3), Gra("Tiny Farm", 30, false, 5)));
	}

	static TubeStimKategorie Kategoria(string nazwa, params GameInList[] gry) { return new TubeStimKategorie { NazwaKategorii = nazwa, Gry = L(gry) }; }

	static GameInList Gra(string nazwa, int cena, bool dostep, int max) { return new GameInList { NazwaGry = nazwa, cena = cena, Dostep = dostep, MaxNagranoRazy = max }; }
}
