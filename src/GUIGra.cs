/*
 * Draws the list of owned games as an upper panel that TubeStim's store pushes up, and turns the
 * pick of one game into a staged game video. A click on a row runs Wybierz, which checks the
 * limits and opens oknoKomunikatu. Update turns a set Nagraj into one call of NagrajGre. NagrajGre
 * fills guiVideo, lowers the interest of the game's slot in TubeSteam, and sets NowyFilm and exiT.
 * exit then runs over several frames: guiBack's cover fades in, the top bar, guiVideo and
 * guiAnimDrzewko are restored in one frame, and the cover fades out. The class has no OnGUI; SGUI
 * does the drawing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The Games screen: the games owned in TubeSteam, each recorded through the message window
/// (its left button sets Nagraj); the Store button slides TubeSteam in. Recording stages a game
/// video in GUIVideo the way Vlogi, Tagi and Sport stage theirs, then the screen is left.
/// </summary>
public class GUIGra : MonoBehaviour {

	public TubeStim TubeSteam;
	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public AnimDrzewko guiAnimDrzewko;
	public GUIVideo guiVideo;
	public OknoKomunikatu oknoKomunikatu;

	/// <summary>
	/// Start scales these rects, font sizes and content offsets from an 854x480 layout to the
	/// screen size saved in PlayerPrefs as Screen.w and Screen.h.
	/// </summary>
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	/// <summary>
	/// Start appends the original sizes and offsets here and then reads them by the same index as
	/// GUI_S, so these lists have to start empty.
	/// </summary>
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	public Rect wartosc, wynik;
	public float Pitagoras, textScale;

	/// <summary>
	/// AnimOn fades the screen in and blocks clicks. exiT makes exit run each frame through the
	/// stages counted in etapExit. NowyFilm remembers a staged video until exit hands it to
	/// guiVideo.
	/// </summary>
	public bool AnimOn;
	public bool exiT;
	public int etapExit;
	public bool Nagraj;
	public bool NowyFilm;
	public ListRenderer Wybrana;

	GameObject LG;
	Languages LG_Script;
	float Liczba_6___H;

	void Start () {
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();

		// The unscaled sizes and offsets are stored before the loops below overwrite GUI_S, since
		// the scaling needs the originals.
		for(int i = 0; i < GUI_S.Count; i++)
			GUI_S_Size.Add(GUI_S[i].fontSize);

		for(int i = 0; i < GUI_S.Count; i++)
			GUI_SA.Add(GUI_S[i].contentOffset);

		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));

		for(int i = 0; i < GUI_R.Count; i++){
			// Each field is scaled through a reciprocal: x 427 with Screen.w 1708 gives wynik.x 2
			// and a new x of 854. A zero field gives an infinite wynik and stays 0.
			// przesunPosition is added after scaling.
			wynik.x = 854/GUI_R[i].x;wynik.y = 480/GUI_R[i].y;wynik.width = 854/GUI_R[i].width;wynik.height = 480/GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x; wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y; wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width; wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			GUI_R[i] = new Rect(wartosc.x+PlayerPrefs.GetFloat("przesunPosition.x"), wartosc.y+PlayerPrefs.GetFloat("przesunPosition.y"), wartosc.width, wartosc.height);
		}

		for(int i = 0; i < GUI_S.Count; i++){
			// Font size grows with the diagonal held in Pitagoras: size 20 with Pitagoras
			// 1959.3018 gives 40. The int cast drops any fraction.
			textScale = GUI_S_Size[i] * Pitagoras/ 979.6509f;
			GUI_S[i].fontSize = (int)textScale;}

		// GUI_RS keeps the rects as already scaled and offset.
		for(int i = 0; i < GUI_R.Count; i++)
			GUI_RS.Add(GUI_R[i]);

		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h")/480);}

		// This is the 6-pixel gap between game rows, scaled to the height.
		Liczba_6___H = 6 * PlayerPrefs.GetFloat("Screen.h")/480;
	}

	void Update () {
		// Alpha rises by 4 per second, so a fade from 0 takes a quarter second. It is then pinned
		// at 1 for the panel and every style, and AnimOn ends.
		if(AnimOn){
			GUI_C[0] += new Color(0, 0, 0, 4 * Time.deltaTime);
			for(int i = 0; i < GUI_S.Count; i++)
				GUI_S[i].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
			if(GUI_C[0].a >= 1){
				GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 1);
				for(int i = 0; i < GUI_S.Count; i++)
					GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);
				AnimOn = false;
			}
		}

		if(Nagraj){
			// Nagraj is cleared before the call, so each answer stages only one video.
			Nagraj = false;
			NagrajGre();
		}

		if(exiT)
			exit();
	}

	/// <summary>
	/// Stages the chosen game's video: rewards as GUIFilm.Obliczenia gives them, views scaled by
	/// the interest of the game's slot, which then drops.
	/// </summary>
	void NagrajGre () {
		// Slot matches the game's category by name. Its interest scales guiVideo.suby below and is
		// then lowered.
		int slot = TubeSteam.Slot(Wybrana);

		// Integer Random.Range excludes its top value, so exp is 8 to 16 times (1 + 0.07 per
		// earlier game video). After 10 such videos this gives 13.6 to 27.2.
		guiVideo.exp = (Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1f);
		if(TubeSteam.partnershipON){
			// Coins are 3 to 7 plus 0.2 per earlier game video. They are halved below 450
			// subscribers and are 0 without the partnership.
			guiVideo.monety = Random.Range(0, 5) + 2 + ((guiVideo.NagraneGry * 0.2f) + 1f);
			if(guiBack.suby < 450)
				guiVideo.monety = guiVideo.monety / 2;
		}
		else
			guiVideo.monety = 0;

		// The base is 3 to 14 plus 4% of guiBack.suby, raised 34% per earlier recording of this
		// game. Interest then scales it: 50 keeps it, 100 gives 1.5 times, 0 halves it.
		guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((Wybrana.NagranoRazy * 0.34f) + 1f);
		guiVideo.suby = guiVideo.suby * (TubeSteam.recordSlotInterest[slot] * 0.01f + 0.5f);

		guiVideo.Rec = Random.Range(0, 4) + 3;
		guiVideo.Edit = Random.Range(0, 5) + 3;
		guiVideo.Public = TubeSteam.Public;
		guiVideo.Nazwa = LG_Script.TextString[93] + " " + Wybrana.Nazwa;
		guiVideo.Kategoria = LG_Script.TextString[92];
		// GamePos is read before NagranoRazy is raised below, so the first recording is number 1.
		guiVideo.GamePos = Wybrana.NagranoRazy + 1;
		guiVideo.GamePosMax = Wybrana.MaxNagranoRazy;
		guiVideo.Vlog = false;
		guiVideo.Game = true;

		// The drop of 15 to 34 comes after the video's numbers are computed, so it only affects
		// the next video of this slot. The value floors at 0.
		TubeSteam.recordSlotInterest[slot] -= Random.Range(15, 35);
		if(TubeSteam.recordSlotInterest[slot] < 0)
			TubeSteam.recordSlotInterest[slot] = 0;
		Wybrana.NagranoRazy += 1;
		guiVideo.NagraneGry += 1;

		NowyFilm = true;
		exiT = true;
	}

	/// <summary>
	/// A message that is already animating is not restarted through AnimKomunikat. Instead its text
	/// is swapped, and time and PrzesunNapis are reset, the latter to -20 layout pixels scaled to
	/// the width.
	/// </summary>
	void Komunikat (string tekst) {
		guiBack.KomunikatText = tekst;
		if(!guiBack.AnimKomunikat)
			guiBack.AnimKomunikat = true;
		else{
			guiBack.time = 0.01f;
			guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
		}
	}

	/// <summary>
	/// A game is recorded with the same gates as the other videos, and at most MaxNagranoRazy times.
	/// </summary>
	void Wybierz (ListRenderer gra) {
		// Only the first failing check is shown, in this order: the recording limit, real_exp
		// below 2, then three or more entries in guiVideo.VideoList.
		if(gra.NagranoRazy >= gra.MaxNagranoRazy)
			Komunikat(LG_Script.TextString[91]);
		else if(guiBack.real_exp < 2)
			Komunikat(LG_Script.TextString[39]);
		else if(guiVideo.VideoList.Count >= 3)
			Komunikat(LG_Script.TextString[40]);
		else{
			// Wybrana is set before the window opens so NagrajGre finds it. Entries 160 to 167
			// supply the title, five body lines after the game name, then the right and left
			// button labels.
			Wybrana = gra;
			int i = 160;
			oknoKomunikatu.Tytul = LG_Script.TextString[i];
			oknoKomunikatu.Tresc = gra.Nazwa + "\n" + LG_Script.TextString[i + 1] + "\n" + LG_Script.TextString[i + 2] + "\n" + LG_Script.TextString[i + 3] + "\n"
				+ LG_Script.TextString[i + 4] + "\n" + LG_Script.TextString[i + 5] + "\n";
			oknoKomunikatu.Prawy = LG_Script.TextString[i + 6];
			oknoKomunikatu.Lewy = LG_Script.TextString[i + 7];
			oknoKomunikatu.ON = true;
		}
	}

	public void SGUI () {
		// The whole panel rises by przesunSlot. TubeStim draws at one screen height minus the same
		// value, so the two panels stay joined.
		float y = -TubeSteam.przesunSlot;

		GUI.backgroundColor = GUI_C[0];
		GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y + y, GUI_R[0].width, GUI_R[0].height), string.Empty, GUI_S[0]);
		GUI.Box(new Rect(GUI_R[1].x, GUI_R[1].y + y, GUI_R[1].width, GUI_R[1].height), LG_Script.TextString[80], GUI_S[1]);

		GUI.backgroundColor = GUI_C[1];
		// The button is always drawn, but a click is ignored during the fade-in, during the exit,
		// and while the message window sets Stop.
		if(GUI.Button(new Rect(GUI_R[2].x, GUI_R[2].y + y, GUI_R[2].width, GUI_R[2].height), LG_Script.TextString[81], GUI_S[2]) && !AnimOn && !exiT && !oknoKomunikatu.Stop)
			TubeSteam.OtworzSklep = true;

		if(GUI.Button(new Rect(GUI_R[3].x, GUI_R[3].y + y, GUI_R[3].width, GUI_R[3].height), LG_Script.TextString[82], GUI_S[3]) && !AnimOn && !exiT && !oknoKomunikatu.Stop)
			exiT = true;

		int n = 0;
		// Category rows and unbought games are skipped. n stacks the drawn rows one after another
		// with the gap.
		for(int i = 0; i < TubeSteam.Lista.Count; i++){
			ListRenderer gra = TubeSteam.Lista[i];
			if(!gra.Gra || !gra.Dostep)
				continue;
			Rect wiersz = new Rect(GUI_R[4].x, GUI_R[4].y + y + n*(GUI_R[4].height + Liczba_6___H), GUI_R[4].width, GUI_R[4].height);
			GUI.backgroundColor = GUI_C[2];
			if(GUI.Button(wiersz, gra.Nazwa, GUI_S[4]) && !AnimOn && !exiT && !oknoKomunikatu.Stop)
				Wybierz(gra);
			GUI.Box(new Rect(GUI_R[5].x, wiersz.y, GUI_R[5].width, GUI_R[5].height),
				LG_Script.TextString[84] + " " + gra.NagranoRazy + "/" + gra.MaxNagranoRazy + "   " + LG_Script.TextString[85] + " " + (int)TubeSteam.recordSlotInterest[TubeSteam.Slot(gra)], GUI_S[5]);
			n++;
		}
		// With no owned game, a single notice takes the list's place.
		if(n == 0)
			GUI.Box(new Rect(GUI_R[6].x, GUI_R[6].y + y, GUI_R[6].width, GUI_R[6].height), LG_Script.TextString[83], GUI_S[6]);
	}

	/// <summary>
	/// Back to the office, as GUIFilm's exit does, putting the top bar's Games button back.
	/// </summary>
	void exit () {
		// Stage 0 fades guiBack colour 7 in at 5 per second, which takes 0.2 s from 0. Stage 1
		// runs in a single frame. Stage 2 fades the colour out and ends the exit.
		if(etapExit == 0){
			guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);
			if(guiBack.GUI_C[7].a > 1){
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);
				etapExit = 1;
			}
		}
		else if(etapExit == 1){
			GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0);
			for(int i = 0; i < GUI_S.Count; i++)
				GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
			// The store goes back to closed, so the next visit opens on the game list.
			TubeSteam.przesunSlot = 0;

			guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];
			guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];
			guiUpBelka.GUI_R[4] = guiUpBelka.GUI_RS[4];
			guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1);
			for(int i = 2; i <= 4; i++){
				guiUpBelka.GUI_S[i].normal.textColor = new Color(guiUpBelka.GUI_S[i].normal.textColor.r, guiUpBelka.GUI_S[i].normal.textColor.g, guiUpBelka.GUI_S[i].normal.textColor.b, 1);
				guiUpBelka.GUI_C[i] = new Color(guiUpBelka.GUI_C[i].r, guiUpBelka.GUI_C[i].g, guiUpBelka.GUI_C[i].b, 1);
			}
			guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0);
			guiUpBelka.GUI_S[10].normal.textColor = new Color(1, 1, 1, 1);
			guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0);
			guiUpBelka.GUI_S[12].normal.textColor = new Color(guiUpBelka.GUI_S[12].normal.textColor.r, guiUpBelka.GUI_S[12].normal.textColor.g, guiUpBelka.GUI_S[12].normal.textColor.b, 0);
			guiUpBelka.CenterName = LG_Script.TextString[4];
			guiUpBelka.ToName = LG_Script.TextString[8];
			guiUpBelka.LastName = "";
			guiUpBelka.On = true;

			// NewVideo is raised only when NagrajGre staged a video. NowyFilm is cleared so a
			// plain exit does not repeat it.
			guiVideo.Off = false;
			guiVideo.On = true;
			guiVideo.offAll = false;
			if(NowyFilm){
				guiVideo.NewVideo = true;
				NowyFilm = false;
			}

			guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
			guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);

			guiAnimDrzewko.przesun = 370f * PlayerPrefs.GetFloat("Screen.w") / 854f;
			guiAnimDrzewko.przesunPrzycisk = 1f;
			guiAnimDrzewko.gry = false;
			guiAnimDrzewko.etapGry = 0;

			etapExit = 2;
		}
		else if(etapExit == 2){
			guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);
			if(guiBack.GUI_C[7].a < 0){
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
				etapExit = 0;
				// exiT clears only after the fade-out, so clicks stay blocked until then.
				exiT = false;
			}
		}
	}
}
