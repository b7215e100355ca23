/*
 * Lays out and animates a shop panel drawn with Unity's immediate-mode GUI. Start scales
 * rectangles, font sizes and text offsets, which are designed for an 854x480 layout, to the screen
 * size stored in PlayerPrefs. It keeps the scaled rectangles as rest positions. SGUI draws a
 * background box, a title, a nine-line text box from Languages strings and a close button. Because
 * SGUI uses GUI calls, it only works from an OnGUI pass. Update runs AnimON or AnimOFF, which
 * slide rectangle 0 and fade alpha values held both here and in guiUpBelka.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Sklep : MonoBehaviour {
	public GUIBack guiBack; public ElemetyMask guiMask; public GUIUpBelka guiUpBelka; public Miasto miasto;
	//GUI
	public List<Rect> GUI_R; public List<Rect> GUI_RS; public List<GUIStyle> GUI_S; public List<int> GUI_S_Size; public List<Vector2> GUI_SA; public List<Color> GUI_C;
	public Rect wartosc; public Rect wynik; public float Pitagoras; public float textScale; public bool AnimOn; public bool AnimOff; public float przesunTlo; public int etapOn;
	/// <summary>
	/// These are 400 and -335 design pixels scaled to the screen height. Rectangle 0 slides by the
	/// first, and the second is the upper limit for showing the text boxes.
	/// </summary>
	private GameObject LG; private Languages LG_Script; public float Liczba_400_H; public float Liczba_M_335_H;
	
	void Start () {
		//Languages
		LG = GameObject.Find("Languages"); LG_Script = LG.GetComponent<Languages>();
		//Size
		Liczba_400_H = 400 * PlayerPrefs.GetFloat("Screen.h") / 480;
		Liczba_M_335_H = -335 * PlayerPrefs.GetFloat("Screen.h") / 480;
		//pobiera size text
		for (int i=0; i<GUI_S.Count; i++){
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		//pobiera wartosc pos
		for (int i=0; i<GUI_S.Count; i++){
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		//wyglicznie
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		for (int i=0; i<GUI_R.Count; i++){
			// Each design value v becomes v*screen/854 (or /480) through two divisions. For
			// example, x=427 on a 1708-wide screen gives wynik.x=2 and a result of 854.
			wynik.x = 854 / GUI_R[i].x;wynik.y = 480 / GUI_R[i].y;
			wynik.width = 854 / GUI_R[i].width;wynik.height = 480 / GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
			GUI_R[i] = wartosc;
			// The stored przesunPosition offset is added after scaling, so it is in screen pixels.
			GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[i].width,GUI_R[i].height);
		}
		//wyglicza text
		for (int i=0; i<GUI_S.Count; i++){
			// 979.6509 is the diagonal of 854x480, so fonts grow with the screen diagonal. A size
			// 20 font on a 1708x960 screen becomes 40.
			textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
			GUI_S[i].fontSize = (int)textScale;
		}
		//copi rect
		for (int i=0; i<GUI_R.Count; i++){
			// Rest copies are taken after the offset is added, and the animations rebuild
			// rectangle 0 from them.
			GUI_RS.Add(GUI_R[i]);
		}
		//wyglicrza  position
		for (int i=0; i<GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
		}
	}
	void Update () {
		if(AnimOn){ AnimON(); } if(AnimOff){ AnimOFF(); }
	}
	public void SGUI(){
		GUI.backgroundColor = GUI_C[0]; GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
		
		// The title and text boxes are drawn only while rectangle 1 lies below the scaled -335
		// line.
		if(GUI_R[1].y > Liczba_M_335_H){
			GUI.backgroundColor = GUI_C[1]; GUI.Box(GUI_R[1],LG_Script.TextString[417],GUI_S[1]);
			GUI.backgroundColor = GUI_C[2]; GUI.Box(GUI_R[2],LG_Script.TextString[419] + "\n" + LG_Script.TextString[420] + "\n" + LG_Script.TextString[421] + "\n" + LG_Script.TextString[422] + "\n" + LG_Script.TextString[423] + "\n" + LG_Script.TextString[424] + "\n" + LG_Script.TextString[425] + "\n" + LG_Script.TextString[426] + "\n" + LG_Script.TextString[427] + "\n",GUI_S[2]);
		}
		
		// The button shows only while guiUpBelka's color 10 is at full alpha. AnimON sets it to 1
		// when it finishes, and AnimOFF starts lowering it at once.
		if(guiUpBelka.GUI_C[10].a >= 1){
			GUI.backgroundColor = GUI_C[3]; if (GUI.Button(GUI_R[3], string.Empty,GUI_S[3])){
				if((!AnimOn && GUI_R[1].y > Liczba_M_335_H) || GUI_C[1].a >= 1){
					AnimOff = true;			
				}
			}
		}
	}
	void AnimON(){ if(etapOn == 0){ przesunTlo = Liczba_400_H; etapOn = 1; }
		else if(etapOn == 1){ przesunTlo -= przesunTlo * 8 * Time.deltaTime; int x;
			x = 0; GUI_R[x] = new Rect(GUI_RS[x].x,GUI_RS[x].y - (Liczba_400_H - przesunTlo),GUI_RS[x].width,GUI_RS[x].height);
			x = 1; GUI_C[x] += new Color(0f,0f,0f,3 * Time.deltaTime);
			x = 10; guiUpBelka.GUI_C[x] += new Color(0f,0f,0f,3 * Time.deltaTime);
			x = 14; guiUpBelka.GUI_S[x].normal.textColor += new Color(0f,0f,0f,3  * Time.deltaTime);
			x = 1; GUI_S[x].normal.textColor += new Color(0f,0f,0f,3  * Time.deltaTime);
			x = 2; GUI_S[x].normal.textColor += new Color(0f,0f,0f,3  * Time.deltaTime);
			// On finishing, rectangle 0's rest position moves up by the full slide and the alphas
			// snap to exactly 1, so frame-time steps leave nothing off target. miasto.IDWybor is
			// set to "0".
			if(przesunTlo <= 1){ if(GUI_S[2].normal.textColor.a >= 0){ przesunTlo = 0; miasto.IDWybor = "0";
					x = 0; GUI_R[x] = new Rect(GUI_RS[x].x,GUI_RS[x].y - (Liczba_400_H - przesunTlo),GUI_RS[x].width,GUI_RS[x].height);GUI_RS[0] = GUI_R[0];
					x = 1; GUI_C[x] = new Color(GUI_C[x].r,GUI_C[x].g,GUI_C[x].b,1);
					x = 10; guiUpBelka.GUI_C[x] = new Color(guiUpBelka.GUI_C[x].r,guiUpBelka.GUI_C[x].g,guiUpBelka.GUI_C[x].b,1);
					x = 14; guiUpBelka.GUI_S[x].normal.textColor = new Color(guiUpBelka.GUI_S[x].normal.textColor.r,guiUpBelka.GUI_S[x].normal.textColor.g,guiUpBelka.GUI_S[x].normal.textColor.b,1);
					x = 1; GUI_S[x].normal.textColor = new Color(GUI_S[x].normal.textColor.r,GUI_S[x].normal.textColor.g,GUI_S[x].normal.textColor.b,1);
					x = 2; GUI_S[x].normal.textColor = new Color(GUI_S[x].normal.textColor.r,GUI_S[x].normal.textColor.g,GUI_S[x].normal.textColor.b,1);
					// Clearing etapOn lets the next animation begin again at stage 0.
					etapOn = 0; AnimOn = false;
				}
			}
		}
	}
	void AnimOFF(){ if(etapOn == 0){ przesunTlo = Liczba_400_H; etapOn = 1; }
		else if(etapOn == 1){ przesunTlo -= przesunTlo * 8 * Time.deltaTime; int x;
			// Closing mirrors AnimON but moves rectangle 0 down. One close cancels one open's
			// shift of the rest position only when the two alternate.
			x = 0; GUI_R[x] = new Rect(GUI_RS[x].x,GUI_RS[x].y + (Liczba_400_H - przesunTlo),GUI_RS[x].width,GUI_RS[x].height);
			x = 1; GUI_C[x] -= new Color(0f,0f,0f,3 * Time.deltaTime);
			x = 10; guiUpBelka.GUI_C[x] -= new Color(0f,0f,0f,3 * Time.deltaTime);
			x = 14; guiUpBelka.GUI_S[x].normal.textColor -= new Color(0f,0f,0f,3 * Time.deltaTime);
			x = 1; GUI_S[x].normal.textColor -= new Color(0f,0f,0f,3 * Time.deltaTime);
			x = 2; GUI_S[x].normal.textColor -= new Color(0f,0f,0f,3 * Time.deltaTime);
			// Finishing waits for the text alpha to reach 0. It then restores every rectangle from
			// its rest copy, before rectangle 0 moves down by the full slide and is saved as its
			// new rest.
			if(przesunTlo <= 1){ if(GUI_S[2].normal.textColor.a <= 0){ for (int i=0; i<GUI_R.Count; i++){ GUI_R[i] = GUI_RS[i]; } przesunTlo = Liczba_400_H;
					przesunTlo = 0;
					x = 0; GUI_R[x] = new Rect(GUI_RS[x].x,GUI_RS[x].y + (Liczba_400_H - przesunTlo),GUI_RS[x].width,GUI_RS[x].height);GUI_RS[0] = GUI_R[0];
					x = 1; GUI_C[x] = new Color(GUI_C[x].r,GUI_C[x].g,GUI_C[x].b,0);
					x = 10; guiUpBelka.GUI_C[x] = new Color(guiUpBelka.GUI_C[x].r,guiUpBelka.GUI_C[x].g,guiUpBelka.GUI_C[x].b,0);
					x = 14; guiUpBelka.GUI_S[x].normal.textColor = new Color(guiUpBelka.GUI_S[x].normal.textColor.r,guiUpBelka.GUI_S[x].normal.textColor.g,guiUpBelka.GUI_S[x].normal.textColor.b,0);
					x = 1; GUI_S[x].normal.textColor = new Color(GUI_S[x].normal.textColor.r,GUI_S[x].normal.textColor.g,GUI_S[x].normal.textColor.b,0);
					x = 2; GUI_S[x].normal.textColor = new Color(GUI_S[x].normal.textColor.r,GUI_S[x].normal.textColor.g,GUI_S[x].normal.textColor.b,0);
					etapOn = 0; AnimOff = false;
					
				}
			}
		}
	}
}
