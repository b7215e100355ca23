/*
 * Draws and animates a small bug-report tab with IMGUI and opens a feedback form when it is
 * clicked. Start scales the inspector rectangles, font sizes and content offsets from an 854x480
 * layout to the screen size stored in PlayerPrefs. SGUI must be called from an OnGUI handler. It
 * draws the tab, and a first click sets On. While On is set, Update slides the tab in through
 * przesun, holds it for TimeOn seconds and slides it out again. A click while the tab is showing
 * calls LINK.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class BugRaport : MonoBehaviour {
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras;
	public float textScale;
	public float przesun;
	/// <summary>
	/// Jeśli jest włączony, to komunikat jest wysuwany, a kolejne kliknięcie otwiera formularz zgłoszenia.
	/// </summary>
	public bool On;
	/// <summary>
	/// Czas trwania komunikatu w sekundach.
	/// </summary>
	public float TimeOn;
	
	GameObject LG;
	Languages LG_Script;

	public float Liczba_116_W;
	public int etap;

	void Start () {
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();
		
		// Width of the slide, scaled from 116 on an 854-wide layout; with Screen.w 1708 it is 232.
		// przesun starts here, so the tab begins fully hidden.
		Liczba_116_W = 116 * PlayerPrefs.GetFloat("Screen.w") / 854;
		przesun = Liczba_116_W;
		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		for(int i = 0; i < GUI_S.Count; i++){
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		for(int i = 0; i < GUI_R.Count; i++){	
			// Each coordinate becomes value * screen / 854 (or / 480 vertically). For example x
			// 427 gives wynik.x 2, then with width 1708 gives 854. A zero coordinate divides to
			// Infinity and comes back as 0.
			wynik.x = 854 / GUI_R[i].x;
			wynik.y = 480 / GUI_R[i].y;
			wynik.width = 854 / GUI_R[i].width;
			wynik.height = 480 / GUI_R[i].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
			
			GUI_R[i] = wartosc;
			// Only the outer rectangle at index 2 gets the extra saved offset. Indices 0 and 1 are
			// drawn inside its group, so they move with it.
			if (i == 2)
				GUI_R[i] = new Rect(GUI_R[i].x+PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[i].y+PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[i].width, GUI_R[i].height);
		}
		for(int i = 0; i < GUI_S.Count; i++){
			// Font sizes grow in proportion to the screen diagonal. A stored size of 20 with
			// Pitagoras 979.650916 stays 20, and twice that diagonal gives 40. The cast truncates
			// fractions.
			textScale = GUI_S_Size[i] * Pitagoras / 979.650916f;
			GUI_S[i].fontSize = (int)textScale;
		}
		
		
		// Rect is a struct, so GUI_RS holds copies of the scaled rectangles taken before any later
		// change.
		for(int i = 0; i < GUI_R.Count; i++){
			GUI_RS.Add(GUI_R[i]);
		}
		
		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
		}
	}

	void Update () {
		if(On){
			if(etap == 0){
			// Phase 0 slides the tab in: each frame removes 10*deltaTime of the remaining offset,
			// an ease-out toward zero.
			przesun -= przesun * 10 * Time.deltaTime;
				// Clamping at 1 rather than 0 matters because the slide-out multiplies przesun by
				// itself, and a zero offset would never grow back.
				if(przesun <= 1){
					przesun = 1;
					etap = 1;
				}
			}
			else if(etap == 1){
				TimeOn -= 1 * Time.deltaTime;
				// Once the display time runs out, the offset grows each frame. When it reaches
				// full width the cycle resets: TimeOn is set to 1 second, etap to 0 and On to
				// false.
				if(TimeOn <= 0){
					TimeOn = 0;
					przesun += przesun * 10 * Time.deltaTime;
					if(przesun >= Liczba_116_W){
						przesun = Liczba_116_W;
						TimeOn = 1f;
						etap = 0;
						On = false;
					}
				}
			}
		}
	}

	public void SGUI () {
		GUI.Box(GUI_R[2],PlayerPrefs.GetString("Wersja"),GUI_S[2]);
		// Inside the group, the rectangles at indices 0 and 1 are relative to GUI_R[2], and
		// subtracting przesun shifts them left out of view.
		GUI.BeginGroup(GUI_R[2]);
		
		GUI.backgroundColor = GUI_C[0];
		if(GUI.Button(new Rect(GUI_R[0].x - przesun,GUI_R[0].y, GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[1], GUI_S[0])){
			if(!On)
				On = true;
			else
				LINK();
		}
		GUI.backgroundColor = GUI_C[1];
		if(GUI.Button(new Rect(GUI_R[1].x - przesun,GUI_R[1].y, GUI_R[1].width, GUI_R[1].height), "", GUI_S[1])){
			if(!On)
				On = true;
			else
				LINK();
		}
		
		GUI.EndGroup();
		GUI.backgroundColor = new Color(0,0,0,0);
		// A transparent button covering the whole tab area, so a click anywhere on it behaves like
		// clicking the visible buttons.
		if(GUI.Button(GUI_R[2], "")){
			if(!On)
				On = true;
			else
				LINK();
		}
	}
	
	/// <summary>
	/// Chooses the feedback form by the saved language index. Only 0 and 1 open a page, and any
	/// other value does nothing.
	/// </summary>
	void LINK() {
		if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 0){
			Application.OpenURL("http://feedback.userreport.com/YOUR-FEEDBACK-FORM-ID-LANGUAGE-0/");
		}
		else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 1)
		{
			Application.OpenURL("http://feedback.userreport.com/YOUR-FEEDBACK-FORM-ID-LANGUAGE-1/");
		}
	}
}
