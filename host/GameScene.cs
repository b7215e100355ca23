// Scene 4 "Game": the objects and components the scene held, added in the order their Starts need
// (text loaders first, Tagi before LoadGame), and the references between them. Each component's
// own Inspector values are set by its Set overload in the GameScene.*.cs parts.
using UnityEngine;
using UnityEngine.UI;
using static Inspector;

static partial class GameScene
{
	/// <summary>
	/// Builds the Game scene in three passes. It adds the language loaders and the notification
	/// list's row template first, then one GameObject per screen with its component filled by Set.
	/// Last it wires the cross references, which it can only do once every component exists. The
	/// template and the list container built here are passed both to CP_NewList and to LoadGame, so
	/// they share one row hierarchy.
	/// </summary>
	public static void Build()
	{
		GameObject lg = Go("Languages");
		// All three loaders sit on one object; they differ only in their IDLoad key, and each gets
		// its own LanguageFiles() result.
		Add<Languages>(lg, l => { l.IDLoad = "~"; l.LanguagesFile = LanguageFiles(); });
		Add<LanguagesTitle>(lg, l => { l.IDLoad = "="; l.LanguagesFile = LanguageFiles(); });
		// Kept so it can be handed to ElemetyMask as languagesKariera below.
		LanguagesKariera kariera = Add<LanguagesKariera>(lg, l => { l.IDLoad = "|"; l.LanguagesFile = LanguageFiles(); });
		// Kept for GUIBack's Skala reference.
		skala sk = Skala();

		// The notification centre's list: a container, and the inactive row template that CP_NewList copies.
		GameObject panel = Go("CentrumPowiadomienPanel");
		// This container is named "Powiadomienia", like the object that later holds the
		// Powiadomienia component; they are two separate GameObjects.
		GameObject lista = Go("Powiadomienia");
		lista.transform.parent = panel.transform;
		GameObject template = Go("Powiadomienie");
		template.transform.parent = lista.transform;
		Add<Image>(template);
		Add<Image>(Child(template, "Avatar"));
		Add<Text>(Child(template, "TextCzynnosc"));
		// The inner Child call creates Text1, and Text2 is nested under it; Text1 gets its own
		// Text on the next line by finding it again under the template.
		Add<Text>(Child(Child(template, "Text1"), "Text2"));
		Add<Text>(template.transform.FindChild("Text1").gameObject);
		// The Button child is created without any component.
		Child(template, "Button");
		// The template is deactivated only after its children are attached, so the whole row
		// hierarchy is inactive.
		template.SetActive(false);

		// Set is passed as a method group, so each Add call picks the Set overload for its
		// component type.
		GUIBack back = Add<GUIBack>(Go("GUIBack"), Set);
		GUIUpBelka up = Add<GUIUpBelka>(Go("GUIUpBelka"), Set);
		GUIKariera kar = Add<GUIKariera>(Go("GUIKariera"), Set);
		ElemetyMask mask = Add<ElemetyMask>(Go("ElemetyMask"), Set);
		LockElement lockE = Add<LockElement>(Go("LockElement"), Set);
		AnimDrzewko drzewko = Add<AnimDrzewko>(Go("AnimDrzewko"), Set);
		GUIFilm film = Add<GUIFilm>(Go("GUIFilm"), Set);
		GUIVideo video = Add<GUIVideo>(Go("GUIVideo"), Set);
		Vlogi vlogi = Add<Vlogi>(Go("Vlogi"), Set);
		Tagi tagi = Add<Tagi>(Go("Tagi"), Set);
		Sport sport = Add<Sport>(Go("Sport"), Set);
		GUIGra gra = Add<GUIGra>(Go("GUIGra"), Set);
		TubeStim tube = Add<TubeStim>(Go("TubeStim"), Set);
		Miasto miasto = Add<Miasto>(Go("Miasto"), Set);
		Sklep sklep = Add<Sklep>(Go("Sklep"), Set);
		BractwoW bractwo = Add<BractwoW>(Go("BractwoW"), Set);
		Odpoczynek odpoczynek = Add<Odpoczynek>(Go("Odpoczynek"), Set);
		OknoKomunikatu okno = Add<OknoKomunikatu>(Go("OknoKomunikatu"), Set);
		Powiadomienia pow = Add<Powiadomienia>(Go("Powiadomienia"), Set);
		CentrumPowiadomien cp = Add<CentrumPowiadomien>(Go("CentrumPowiadomien"), Set);
		BugRaport bug = Add<BugRaport>(Go("BugRaport"), Set);
		// LanguagesFile is assigned here because Set(CP_NewList) sets only idPole.
		CP_NewList cpNew = Add<CP_NewList>(Go("CP_NewList"), c => { c.LanguagesFile = LanguageFiles(); Set(c); });
		LoadGame load = Add<LoadGame>(Go("LoadGame"), Set);
		Add<FramesPerSecond>(Go("FramesPerSecond"), Set);
		GameObject canvas = Go("Canvas");
		// The canvas is sized to the 854x480 design layout that all the Set rects use.
		RectTransform canvasRect = Add<RectTransform>(canvas, r => r.sizeDelta = new Vector2(854, 480));
		// UIRect is assigned before Set, so ScaleUI is given the canvas RectTransform together
		// with its other values.
		Add<ScaleUI>(canvas, s => { s.UIRect = canvasRect; Set(s); });
		// GUIController is wired inline, and only to GUIBack and GUIKariera.
		Add<GUIController>(Go("GUIController"), c => { c.guiBack = back; c.guiKariera = kar; });
		Add<Wykres>(Go("Wykres"), Set);
		Add<ExampleClass>(Go("ExampleClass"), Set);

		// The wiring starts only here because many targets, such as load, are created after the
		// components that reference them.
		back.guiUpBelka = up; back.guiKariera = kar; back.guiFilm = film; back.guiVideo = video; back.guiGra = gra; back.tubeSteam = tube;
		// The same Powiadomienia component fills both guiPowiadomienia and powiadomienie.
		back.miasto = miasto; back.odpoczynek = odpoczynek; back.guiPowiadomienia = pow; back.powiadomienie = pow; back.guiCentrumPowiadomien = cp;
		back.oknoKomunikatu = okno; back.bugRaport = bug; back.bractwoW = bractwo; back.cp_NewList = cpNew; back.sklep = sklep; back.Skala = sk;

		up.guiBack = back; up.miasto = miasto; up.odpoczynek = odpoczynek; up.guiVideo = video; up.centrumPowiadomien = cp; up.Anim = drzewko;

		kar.MaskGUI = mask; kar.lockElement = lockE; kar.guiBack = back; kar.guiUpBelka = up; kar.guiAnimDrzewko = drzewko; kar.guiVideo = video;
		mask.guiKariera = kar; mask.languagesKariera = kariera;
		lockE.MaskGUI = mask;

		drzewko.script = up; drzewko.scriptG = back; drzewko.scriptK = kar; drzewko.guiVideo = video; drzewko.guiFilm = film; drzewko.guiGra = gra;

		film.vlogi = vlogi; film.tagi = tagi; film.sport = sport; film.guiBack = back; film.guiUpBelka = up; film.guiAnimDrzewko = drzewko;
		film.guiVideo = video; film.tubeStim = tube; film.Bractwo = bractwo;
		video.guiBack = back; video.odpoczynek = odpoczynek; video.powiadomienie = pow; video.cp_NewList = cpNew; video.centrumPowiadomien = cp;
		vlogi.guiFilm = film; vlogi.guiBack = back; vlogi.guiUpBelka = up; vlogi.guiAnimDrzewko = drzewko; vlogi.guiVideo = video;
		tagi.guiBack = back; tagi.guiUpBelka = up; tagi.guiAnimDrzewko = drzewko; tagi.guiVideo = video; tagi.guiFilm = film;
		tagi.CP_NewList = cpNew; tagi.powiadomienia = pow;
		sport.guiBack = back; sport.guiUpBelka = up; sport.guiAnimDrzewko = drzewko; sport.guiVideo = video; sport.guiFilm = film;

		gra.TubeSteam = tube; gra.guiBack = back; gra.guiUpBelka = up; gra.guiAnimDrzewko = drzewko; gra.guiVideo = video; gra.oknoKomunikatu = okno;
		tube.guiGra = gra; tube.guiBack = back; tube.odpoczynek = odpoczynek;

		miasto.guiBack = back; miasto.bractwoW = bractwo; miasto.sklep = sklep;
		sklep.guiUpBelka = up; sklep.miasto = miasto; sklep.guiBack = back; sklep.guiMask = mask;
		bractwo.guiBack = back; bractwo.guiMask = mask; bractwo.guiUpBelka = up; bractwo.miasto = miasto; bractwo.odpoczynek = odpoczynek;
		bractwo.powiadomienia = pow; bractwo.guiVideo = video; bractwo.guiGra = gra;
		odpoczynek.guiBack = back; odpoczynek.guiKariera = kar; odpoczynek.guiUpBelka = up; odpoczynek.guiVideo = video; odpoczynek.guiFilm = film;
		odpoczynek.centrumPowiadomien = cp; odpoczynek.elemetyMask = mask; odpoczynek.TubeSteam = tube; odpoczynek.bractwoW = bractwo;
		okno.tubeStim = tube;
		pow.downB = back; pow.cp_NewList = cpNew; pow.cp = cp;
		// CentrumPowiadomien gets the panel root and the list container that the template rows sit
		// under.
		cp.guiBack = back; cp.Panel = panel; cp.Powiadomienia = lista.transform;

		// CP_NewList and LoadGame both receive the same template object and the same list
		// transform.
		cpNew.loadGame = load; cpNew.centrumPowiadomien = cp; cpNew.powiadomienia = pow; cpNew.GO = template; cpNew.Powiadomienia = lista.transform;
		load.guiBack = back; load.guiKariera = kar; load.guiUpBelka = up; load.guiVideo = video; load.centrumPowiadomien = cp; load.odpoczynek = odpoczynek;
		load.elemetyMask = mask; load.cp_NewList = cpNew; load.TubeSteam = tube; load.guiFilm = film; load.bractwoW = bractwo;
		load.GO = template; load.Powiadomienia = lista.transform;
	}

	/// <summary>
	/// Child creates a named GameObject, attaches it under parent through transform.parent, which
	/// keeps its world position, and returns it so calls can be nested.
	/// </summary>
	static GameObject Child(GameObject parent, string name)
	{
		GameObject c = Go(name);
		c.transform.parent = parent.transform;
		return c;
	}
}
