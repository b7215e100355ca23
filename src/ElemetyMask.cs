using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The career tree: the Filmy, Inne and Gry elements in three columns under GUIKariera's headers,
/// scrolled by GUIKariera.przesunListInput. A click selects an element and hands its description
/// and cost to GUIKariera; GUIKariera buys it.
/// </summary>
public class ElemetyMask : MonoBehaviour {

	public GUIKariera guiKariera;
	public LanguagesKariera languagesKariera;

	public List<ElementKariery> IndexExp_Filmy;
	public List<ElementKariery> IndexExp_Inne;
	public List<ElementKariery> IndexExp_Gry;

	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;

	public Rect wartosc, wynik;
	public float Pitagoras, textScale;

	public int IdKategoria;
	public int IdElementY;
	public string NameWybrane;
	public List<ElementKariery> Wymaganie;

	public bool Anim;
	public float timeAnim;
	public Vector2 GUIPosition;

	/// <summary>
	/// Row step of the elements, in 480-high units.
	/// </summary>
	public float odstepY;

	void Start () {
		for(int i = 0; i < GUI_S.Count; i++)
			GUI_S_Size.Add(GUI_S[i].fontSize);

		for(int i = 0; i < GUI_S.Count; i++)
			GUI_SA.Add(GUI_S[i].contentOffset);

		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));

		for(int i = 0; i < GUI_R.Count; i++){
			wynik.x = 854/GUI_R[i].x;wynik.y = 480/GUI_R[i].y;wynik.width = 854/GUI_R[i].width;wynik.height = 480/GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x; wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y; wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width; wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			GUI_R[i] = wartosc;
			// Rect 0 (the buy button) is on the screen; the element cell (1) is inside GUIKariera's
			// list group.
			if(i == 0)
				GUI_R[i] = new Rect(GUI_R[i].x+PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y+PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}

		for(int i = 0; i < GUI_S.Count; i++){
			textScale = GUI_S_Size[i] * Pitagoras/ 979.6509f;
			GUI_S[i].fontSize = (int)textScale;}

		for(int i = 0; i < GUI_R.Count; i++)
			GUI_RS.Add(GUI_R[i]);

		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h")/480);}

		odstepY = odstepY * PlayerPrefs.GetFloat("Screen.h")/480;

		// The texts come in blocks of five lines, one block an element, Filmy first, then Inne
		// and Gry: the name, then the description.
		int blok = 0;
		for(int k = 0; k < 3; k++){
			List<ElementKariery> lista = Kategoria(k);
			for(int i = 0; i < lista.Count; i++, blok++){
				string[] linie = languagesKariera.TextKariera[blok].TrimEnd('\n').Split('\n');
				lista[i].Name = linie[0];
				lista[i].Opis = string.Join("\n", linie, 1, linie.Length-1);
			}
		}

		Wybierz(0, 0);
		Anim = false;
	}

	public List<ElementKariery> Kategoria (int k) {
		if(k == 0)
			return IndexExp_Filmy;
		else if(k == 1)
			return IndexExp_Inne;
		return IndexExp_Gry;
	}

	void Wybierz (int k, int i) {
		ElementKariery e = Kategoria(k)[i];
		IdKategoria = k;
		IdElementY = i;
		NameWybrane = e.Name;
		guiKariera.Opis = e.Opis;
		guiKariera.BuyExp = e.BuyExp;

		Wymaganie = new List<ElementKariery>();
		for(int w = 0; w < e.Wymaga.Count; w++)
			Wymaganie.Add(Kategoria(e.Wymaga[w].Kategoria)[e.Wymaga[w].Id]);

		Anim = true;
		timeAnim = 0;
	}

	void Update () {
		// The frame of a new choice flashes for a moment.
		if(Anim){
			timeAnim += Time.deltaTime;
			if(timeAnim > 0.3f)
				Anim = false;
		}
	}

	/// <summary>
	/// Drawn inside GUIKariera's list group: the list body follows the scroll offset, each column
	/// sits under its header, and the frame follows the chosen element.
	/// </summary>
	public void ElementToWindow () {
		Rect grupa = guiKariera.GUI_R[0];
		guiKariera.GUIrect = new Rect(0, -guiKariera.przesunListInput, grupa.width, GUI_R[1].y*2 + odstepY*IndexExp_Filmy.Count);

		for(int k = 0; k < 3; k++){
			Rect naglowek = guiKariera.GUI_R[2+k];
			List<ElementKariery> lista = Kategoria(k);
			for(int i = 0; i < lista.Count; i++){
				Rect komorka = new Rect(naglowek.x - grupa.x + (naglowek.width - GUI_R[1].width)/2, guiKariera.GUIrect.y + GUI_R[1].y + i*odstepY, GUI_R[1].width, GUI_R[1].height);

				if(k == IdKategoria && i == IdElementY)
					GUIPosition = new Vector2(komorka.x, komorka.y);

				GUI.backgroundColor = lista[i].IndexColor;
				if(GUI.Button(komorka, lista[i].Name, GUI_S[3+k]))
					Wybierz(k, i);
			}
		}
	}
}
