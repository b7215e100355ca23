/*
 * Runs a message panel drawn with immediate-mode GUI. Start scales every rectangle, font size and
 * content offset from an 854x480 design to the screen size stored in PlayerPrefs, and keeps the
 * scaled rectangles in GUI_RS as rest positions. Setting ON slides the panel up to y=1 while
 * fading in its texts and a dimming overlay, and OFF slides it back down and fades them out. Each
 * Update runs the active animation and then Czynnosci, which acts on the P or L flag by comparing
 * the right or left label with entries of the Languages text table. SGUI draws the panel and must
 * be called from an OnGUI method.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class OknoKomunikatu : MonoBehaviour {
		public TubeStim tubeStim;
		/// <summary>
		/// Rectangles authored for the 854x480 layout. Indices 0 to 4 are drawn inside the group at
		/// index 5, and index 10 is the overlay.
		/// </summary>
		public List <Rect>	GUI_R;
		/// <summary>
		/// Scaled copies of GUI_R. The animations read rest positions from here while they rewrite
		/// GUI_R[0].
		/// </summary>
		public List <Rect>  GUI_RS;
		public List <GUIStyle> GUI_S;
		/// <summary>
		/// Holds the authored font sizes and offsets, captured before Start overwrites the styles,
		/// so scaling always starts from the design values.
		/// </summary>
		public List <int> GUI_S_Size;
		public List <Vector2> GUI_SA;
		/// <summary>
		/// Box tints. The alpha of index 6 decides whether the overlay is drawn at all and is what
		/// the animations fade.
		/// </summary>
		public List <Color> GUI_C;
		public Rect wartosc;
		public Rect wynik;
		public float Pitagoras;
		public float textScale;
		
		public string Tytul;
		public string Tresc;
		public string Prawy;
		public string Lewy;
		public bool ON, OFF;
		public float PozycjaY;
		public bool P, L;
    GameObject LG;
    Languages LG_Script;
    string KategoriaStart;
		/// <summary>
		/// 25 and 5 design pixels converted to screen height, used as fade thresholds in AnimON and
		/// AnimOFF.
		/// </summary>
		public float Liczba_25__H, Liczba_5___H;
		public bool Stop;
	void Start () {
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		Liczba_5___H = 5 * PlayerPrefs.GetFloat("Screen.h")/480;
		Liczba_25__H = 25 * PlayerPrefs.GetFloat("Screen.h")/480;
		
		for(int i = 0; i < GUI_S.Count; i++)
			GUI_S_Size.Add(GUI_S[i].fontSize);
		
		for(int i = 0; i < GUI_S.Count; i++)
			GUI_SA.Add(GUI_S[i].contentOffset);
		
				Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		
		
		for(int i = 0; i < GUI_R.Count; i++){
			
			// Converts design units to screen units: W/(854/x) equals W*x/854, so x=427 on a
			// 1708-wide screen gives 854. A zero design value makes 854/0 infinite and the result
			// 0.
			wynik.x = 854/GUI_R[i].x;wynik.y = 480/GUI_R[i].y;wynik.width = 854/GUI_R[i].width;wynik.height = 480/GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x; wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y; wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width; wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			
			GUI_R[i] = wartosc;
			// Only indices 5 and up are placed directly on screen, so only they get the stored
			// offset; 0 to 4 inherit it through group 5.
			if(i >= 5)
			GUI_R[i] = new Rect(GUI_R[i].x+PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y+PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}
		for(int i = 0; i < GUI_S.Count; i++){
			// 979.6509 is the diagonal of 854x480, so fonts follow the screen diagonal: on
			// 1708x960 the factor is 2 and size 14 becomes 28. The cast truncates.
			textScale = GUI_S_Size[i] * Pitagoras/ 979.6509f;
			GUI_S[i].fontSize = (int)textScale;}
		
		// Copied after scaling and offsetting, so rest positions are in final screen pixels.
		for(int i = 0; i < GUI_R.Count; i++)
			GUI_RS.Add(GUI_R[i]);
		
		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h")/480);}
		
		
						// PozycjaY holds the current y of the panel, starting at its hidden rest
						// position.
						PozycjaY = GUI_RS[0].y;
	}
	
	void Czynnosci(){
		
		if(P){
			// A match with either right-side entry only starts the hide animation.
			if(Prawy == LG_Script.TextString[178]){
				ON = false; OFF = true;}
			else if(Prawy == LG_Script.TextString[166]){
				ON = false; OFF = true;}
			P = false;}
		
		if(L){
			if(Lewy == LG_Script.TextString[179])
				Application.Quit();
			else if(Lewy == LG_Script.TextString[167]){
				tubeStim.guiGra.Nagraj = true;
				ON = false; OFF = true;}
			// Both flags are cleared here, so one press is handled in a single frame.
			L = false;}
		}
	void Update () {
		
		if(PozycjaY < GUI_RS[0].y && !Stop)
			Stop = true;
		else if(PozycjaY >= GUI_RS[0].y && Stop)
			Stop = false;
		
		if(ON)
		AnimON();
		if(OFF)
		AnimOFF();
		Czynnosci();
	}
	
		public void SGUI () {
			// When the overlay alpha is zero, as after a finished hide, the overlay box is
			// skipped.
			GUI.backgroundColor = GUI_C [6];
			if(GUI_C [6].a > 0){
				GUI.backgroundColor = GUI_C [6];
				GUI.Box (GUI_R [10], string.Empty, GUI_S [6]);
			}
			
			GUI.BeginGroup (GUI_R [5]);
					GUI.backgroundColor = GUI_C [0];
					GUI.Box (GUI_R [0], string.Empty, GUI_S [0]);
				GUI.backgroundColor = GUI_C [1];
				GUI.Box (GUI_R [1], string.Empty + Tytul, GUI_S [1]);
					GUI.backgroundColor = GUI_C [2];
				GUI.Box (GUI_R [2], string.Empty + Tresc, GUI_S [2]);
					GUI.backgroundColor = GUI_C [3];
				GUI.Box (GUI_R [3], string.Empty + Lewy, GUI_S [3]);
					GUI.backgroundColor = GUI_C [4];
				GUI.Box (GUI_R [4], string.Empty + Prawy, GUI_S [4]);
			GUI.EndGroup ();
	}
	
	void AnimON () {
		// Each frame multiplies the position by 1-10*dt. At 60 fps that is about 0.83, so 400
		// becomes about 333. Once below 1 it is clamped to 1.
		if(PozycjaY >= 1)
		PozycjaY -= PozycjaY*10*Time.deltaTime;
		else
		PozycjaY = 1;
		
		// This expression reduces to PozycjaY.
		GUI_R[0] = new Rect (GUI_RS[0].x, GUI_RS[0].y - (GUI_RS[0].y-PozycjaY),  GUI_RS[0].width,  GUI_RS[0].height);
		
		// At 0.7 per second the overlay reaches 0.196 in roughly a quarter second.
		if(GUI_C[6].a < 0.196f)
			GUI_C [6] +=  new Color(0,0,0,0.7f*Time.deltaTime);
		else
			GUI_S[6].normal.textColor = new Color(GUI_S[6].normal.textColor.r,GUI_S[6].normal.textColor.g,GUI_S[6].normal.textColor.b,0.196f);
		
		if(PozycjaY < Liczba_25__H){
			GUI_S[1].normal.textColor += new Color(0,0,0,4*Time.deltaTime);
			GUI_S[2].normal.textColor += new Color(0,0,0,4*Time.deltaTime);
			GUI_S[3].normal.textColor += new Color(0,0,0,4*Time.deltaTime);
			GUI_S[4].normal.textColor += new Color(0,0,0,4*Time.deltaTime);
		}
		
		
		// Style 4 stands for all the texts. Once it is opaque and the panel is at the top, every
		// value snaps to its exact end state, so the small per-frame steps leave no overshoot.
		if(GUI_S[4].normal.textColor.a >= 1 && PozycjaY <= 1 ){
			GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r,GUI_S[1].normal.textColor.g,GUI_S[1].normal.textColor.b,1);
			GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r,GUI_S[2].normal.textColor.g,GUI_S[2].normal.textColor.b,1);
			GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r,GUI_S[3].normal.textColor.g,GUI_S[3].normal.textColor.b,1);
			GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r,GUI_S[4].normal.textColor.g,GUI_S[4].normal.textColor.b,1);
			GUI_C [6] = new Color(GUI_C[6].r, GUI_C[6].g, GUI_C[6].b, 0.196f);
			PozycjaY = 1;
			GUI_R [0] = new Rect (GUI_RS[0].x, 1,  GUI_RS[0].width,  GUI_RS[0].height);
			ON = false;
		}
	}
	
	
	
	
	void AnimOFF () {
		
		// PozycjaY grows geometrically; it must start above zero or the panel never moves.
		PozycjaY += PozycjaY*15*Time.deltaTime;
		GUI_R[0] = new Rect (GUI_RS[0].x, PozycjaY,  GUI_RS[0].width,  GUI_RS[0].height);
		
		// Fading starts only after the panel has moved past 5 design pixels.
		if(PozycjaY > Liczba_5___H){
			GUI_S[1].normal.textColor -= new Color(0,0,0,4*Time.deltaTime);
			GUI_S[2].normal.textColor -= new Color(0,0,0,4*Time.deltaTime);
			GUI_S[3].normal.textColor -= new Color(0,0,0,4*Time.deltaTime);
			GUI_S[4].normal.textColor -= new Color(0,0,0,4*Time.deltaTime);
			GUI_C  [6] -=  new Color(0,0,0,0.7f*Time.deltaTime);
		}
		
		
		// The hide ends only when the texts are transparent and the panel is back at rest. Then
		// the exact hidden values are restored and the button flags are cleared.
		if(GUI_S[4].normal.textColor.a <= 0){
			if(PozycjaY >= GUI_RS[0].y){
				GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r,GUI_S[1].normal.textColor.g,GUI_S[1].normal.textColor.b,0);
				GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r,GUI_S[2].normal.textColor.g,GUI_S[2].normal.textColor.b,0);
				GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r,GUI_S[3].normal.textColor.g,GUI_S[3].normal.textColor.b,0);
				GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r,GUI_S[4].normal.textColor.g,GUI_S[4].normal.textColor.b,0);
				GUI_C [6] = new Color(GUI_C[6].r, GUI_C[6].g, GUI_C[6].b, 0f);
				PozycjaY = GUI_RS[0].y;
				GUI_R [0] = new Rect (GUI_RS[0].x, PozycjaY,  GUI_RS[0].width,  GUI_RS[0].height);
				P = false;
				L = false;
				OFF = false;
			}
		}
	}
}
