/*
 * Builds one flat list in Start, with each category row followed by rows for its games, and gives
 * every row a fixed Pozycja. SGUI draws these rows inside a clipped group, shifted by
 * przesunListy. Update slides the panel by przesunSlot when OtworzSklep or ZamknijSklep is set,
 * lets a drag scroll the list once the panel is mostly in, and serves the Save and Load flags.
 * Saved keys use row and slot indexes, so the order of Kategorie and their Gry has to stay the
 * same between saves. GUIGra reads Lista, Slot, recordSlotInterest, partnershipON and Public, and
 * sets OtworzSklep.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// TubeStim, the game store: its categories and games, drawn as one scrolled list of rows
/// (ListRenderer). It slides in over the Games screen (przesunSlot), sells games for coins (the
/// day's spending goes to Odpoczynek.tubeStim), holds the game-video settings (publish time,
/// interest of each category's slot, partnership) and saves and loads its own state (Save, Load).
/// </summary>
public class TubeStim : MonoBehaviour {

	public GUIGra guiGra;
	public GUIBack guiBack;
	public Odpoczynek odpoczynek;

	public List<TubeStimKategorie> Kategorie;
	public List<ListRenderer> Lista;

	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	public Rect wartosc, wynik;
	public float Pitagoras, textScale;

	/// <summary>
	/// przesunSlot is 0 with the store closed and Liczba_480_H, the saved screen height, when it is
	/// open.
	/// </summary>
	public float przesunSlot;
	public bool OtworzSklep, ZamknijSklep;
	public bool partnershipON;
	public bool Save;
	public bool Load;
	public int Public;
	public List<float> recordSlotInterest;

	/// <summary>
	/// przesunListy is the list's scroll in screen pixels. mouseY is the pointer's top-down y from
	/// the previous frame.
	/// </summary>
	public float przesunListy;
	public float mouseY;
	public bool InputListPrzewin;

	GameObject LG;
	Languages LG_Script;
	float Liczba_480_H, Liczba_340_H, Liczba_4___H;

	void Start () {
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();

		for(int i = 0; i < GUI_S.Count; i++)
			GUI_S_Size.Add(GUI_S[i].fontSize);

		for(int i = 0; i < GUI_S.Count; i++)
			GUI_SA.Add(GUI_S[i].contentOffset);

		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));

		// Scaled from 854x480 to the saved screen size, as in GUIGra.
		for(int i = 0; i < GUI_R.Count; i++){
			wynik.x = 854/GUI_R[i].x;wynik.y = 480/GUI_R[i].y;wynik.width = 854/GUI_R[i].width;wynik.height = 480/GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x; wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y; wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width; wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			// Only rects 0-3 get the przesunPosition offset. Group contents are placed relative to
			// rect 3, which already carries it.
			GUI_R[i] = wartosc;
			// Rects 4-7 are rows inside the list's group.
			if(i < 4)
				GUI_R[i] = new Rect(GUI_R[i].x+PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y+PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}

		for(int i = 0; i < GUI_S.Count; i++){
			textScale = GUI_S_Size[i] * Pitagoras/ 979.6509f;
			GUI_S[i].fontSize = (int)textScale;}

		for(int i = 0; i < GUI_R.Count; i++)
			GUI_RS.Add(GUI_R[i]);

		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h")/480);}

		// This is the slide length. The panel must pass 340 layout pixels of it before dragging
		// scrolls, and 4 layout pixels is the row gap.
		Liczba_480_H = 480 * PlayerPrefs.GetFloat("Screen.h")/480;
		Liczba_340_H = 340 * PlayerPrefs.GetFloat("Screen.h")/480;
		Liczba_4___H = 4 * PlayerPrefs.GetFloat("Screen.h")/480;

		// One row for each category, then one for each of its games.
		float y = 0;
		for(int k = 0; k < Kategorie.Count; k++){
			ListRenderer kat = new ListRenderer();
			kat.Kategoria = true;
			kat.NazwaKategorii = Kategorie[k].NazwaKategorii;
			// Pozycja is the row's top inside the list. With a category height of 30, a game
			// height of 40 and a gap of 4, the category sits at 0, its games at 34 and 78, and the
			// next category at 122.
			kat.Pozycja = y;
			kat.wielkoscKategorii = new Vector2(GUI_R[4].width, GUI_R[4].height);
			Lista.Add(kat);
			y += GUI_R[4].height + Liczba_4___H;

			for(int g = 0; g < Kategorie[k].Gry.Count; g++){
				GameInList gra = Kategorie[k].Gry[g];
				ListRenderer wiersz = new ListRenderer();
				wiersz.Gra = true;
				wiersz.Nazwa = gra.NazwaGry;
				wiersz.NazwaKategorii = Kategorie[k].NazwaKategorii;
				wiersz.cena = gra.cena;
				wiersz.Dostep = gra.Dostep;
				wiersz.MaxNagranoRazy = gra.MaxNagranoRazy;
				wiersz.Pozycja = y;
				Lista.Add(wiersz);
				y += GUI_R[5].height + Liczba_4___H;
			}
		}
	}

	/// <summary>
	/// The slot (the category) of a game row, whose interest scales its videos.
	/// </summary>
	public int Slot (ListRenderer wiersz) {
		// The first category with a matching name wins, and a name that matches none gives slot 0.
		// recordSlotInterest is indexed by the result, so it needs an entry per category.
		for(int k = 0; k < Kategorie.Count; k++)
			if(Kategorie[k].NazwaKategorii == wiersz.NazwaKategorii)
				return k;
		return 0;
	}

	void Update () {
		if(OtworzSklep){
			// The panel moves three screen heights per second, so a full open or close takes a
			// third of a second. It is clamped at both ends.
			przesunSlot += Liczba_480_H * 3 * Time.deltaTime;
			if(przesunSlot >= Liczba_480_H){
				przesunSlot = Liczba_480_H;
				OtworzSklep = false;
			}
		}

		if(ZamknijSklep){
			przesunSlot -= Liczba_480_H * 3 * Time.deltaTime;
			if(przesunSlot <= 0){
				przesunSlot = 0;
				ZamknijSklep = false;
			}
		}

		if(przesunSlot >= Liczba_340_H)
			Poruszanie();

		if(Save){
			// Every row is saved by its index, category rows included, so the keys shift if rows
			// are added or reordered.
			for(int i = 0; i < Lista.Count; i++){
				PlayerPrefs.SetInt("#_TubeStim_Gra_"+i+"_Dostep", Lista[i].Dostep ? 1 : 0);
				PlayerPrefs.SetInt("#_TubeStim_Gra_"+i+"_NagranoRazy", Lista[i].NagranoRazy);
			}
			for(int i = 0; i < recordSlotInterest.Count; i++)
				PlayerPrefs.SetFloat("#_TubeStim_Zainteresowanie_"+i, recordSlotInterest[i]);
			Save = false;
		}

		if(Load){
			for(int i = 0; i < Lista.Count; i++){
				// A game owned from the start stays owned.
				Lista[i].Dostep = Lista[i].Dostep || PlayerPrefs.GetInt("#_TubeStim_Gra_"+i+"_Dostep") == 1;
				// A missing key reads as 0, so a save without these entries resets the counts and
				// interests to 0.
				Lista[i].NagranoRazy = PlayerPrefs.GetInt("#_TubeStim_Gra_"+i+"_NagranoRazy");
			}
			for(int i = 0; i < recordSlotInterest.Count; i++)
				recordSlotInterest[i] = PlayerPrefs.GetFloat("#_TubeStim_Zainteresowanie_"+i);
			Load = false;
		}
	}

	/// <summary>
	/// Dragging inside the list scrolls it, within the length of its rows.
	/// </summary>
	void Poruszanie () {
		// Input.mousePosition counts from the bottom and GUI rects from the top, so y is flipped.
		float y = Screen.height - Input.mousePosition.y;
		if(Input.GetKeyDown(KeyCode.Mouse0) && GUI_R[3].Contains(new Vector2(Input.mousePosition.x, y)))
			InputListPrzewin = true;

		// The press frame is skipped so a stale mouseY does not cause a jump. Moving the pointer
		// up raises przesunListy and scrolls the rows up.
		if(InputListPrzewin && Input.GetKey(KeyCode.Mouse0) && !Input.GetKeyDown(KeyCode.Mouse0))
			przesunListy += mouseY - y;
		if(!Input.GetKey(KeyCode.Mouse0))
			InputListPrzewin = false;
		mouseY = y;

		// The limit lets the last row's bottom reach the view's bottom: last Pozycja 500, row
		// height 40 and view 300 give 240. A list shorter than the view gives a negative limit,
		// which the second clamp turns into 0.
		float dlugosc = Lista.Count > 0 ? Lista[Lista.Count-1].Pozycja + GUI_R[5].height - GUI_R[3].height : 0;
		if(przesunListy > dlugosc)
			przesunListy = dlugosc;
		if(przesunListy < 0)
			przesunListy = 0;
	}

	void Kup (ListRenderer wiersz) {
		// A price equal to the coins can be paid, and it is also subtracted from
		// odpoczynek.tubeStim. When the coins fall short, a notice appears only if none is already
		// animating.
		if(guiBack.monety >= wiersz.cena){
			guiBack.monety -= wiersz.cena;
			odpoczynek.tubeStim -= wiersz.cena;
			wiersz.Dostep = true;
		}
		else if(!guiBack.AnimKomunikat){
			guiBack.KomunikatText = LG_Script.TextString[90];
			guiBack.AnimKomunikat = true;
		}
	}

	public void SGUI () {
		// With przesunSlot at 0 the panel lies one screen height below its place, and fully open
		// it sits in place.
		float y = Liczba_480_H - przesunSlot;

		GUI.backgroundColor = GUI_C[0];
		GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y + y, GUI_R[0].width, GUI_R[0].height), string.Empty, GUI_S[0]);
		GUI.Box(new Rect(GUI_R[1].x, GUI_R[1].y + y, GUI_R[1].width, GUI_R[1].height), LG_Script.TextString[86], GUI_S[1]);

		GUI.backgroundColor = GUI_C[1];
		// A close is ignored while the opening slide runs.
		if(GUI.Button(new Rect(GUI_R[2].x, GUI_R[2].y + y, GUI_R[2].width, GUI_R[2].height), LG_Script.TextString[87], GUI_S[2]) && !OtworzSklep)
			ZamknijSklep = true;

		GUI.BeginGroup(new Rect(GUI_R[3].x, GUI_R[3].y + y, GUI_R[3].width, GUI_R[3].height));
		for(int i = 0; i < Lista.Count; i++){
			ListRenderer wiersz = Lista[i];
			wiersz.PozycjaRenderer = wiersz.Pozycja - przesunListy;
			// Rows wholly above or below the group are skipped. The test uses the game row height
			// even for category rows.
			if(wiersz.PozycjaRenderer + GUI_R[5].height < 0 || wiersz.PozycjaRenderer > GUI_R[3].height)
				continue;

			GUI.backgroundColor = GUI_C[2];
			if(wiersz.Kategoria){
				GUI.Box(new Rect(GUI_R[4].x, wiersz.PozycjaRenderer, wiersz.wielkoscKategorii.x, wiersz.wielkoscKategorii.y), wiersz.NazwaKategorii, GUI_S[4]);
				continue;
			}

			GUI.Box(new Rect(GUI_R[5].x, wiersz.PozycjaRenderer, GUI_R[5].width, GUI_R[5].height), wiersz.Nazwa, GUI_S[5]);
			GUI.Box(new Rect(GUI_R[6].x, wiersz.PozycjaRenderer, GUI_R[6].width, GUI_R[6].height),
				wiersz.cena + " $   " + LG_Script.TextString[84] + " " + wiersz.NagranoRazy + "/" + wiersz.MaxNagranoRazy, GUI_S[6]);
			GUI.backgroundColor = GUI_C[3];
			// An owned game shows a label instead of the buy button.
			if(wiersz.Dostep)
				GUI.Box(new Rect(GUI_R[7].x, wiersz.PozycjaRenderer, GUI_R[7].width, GUI_R[7].height), LG_Script.TextString[89], GUI_S[7]);
			else if(GUI.Button(new Rect(GUI_R[7].x, wiersz.PozycjaRenderer, GUI_R[7].width, GUI_R[7].height), LG_Script.TextString[88] + " " + wiersz.cena + " $", GUI_S[7]))
				Kup(wiersz);
		}
		GUI.EndGroup();
	}
}
