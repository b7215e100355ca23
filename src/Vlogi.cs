/*
 * Runs an immediate-mode GUI panel for choosing and recording vlogs. Start rescales every rect,
 * font and offset from an 854x480 layout to the screen size stored in PlayerPrefs and loads
 * localized captions and title words. SGUI draws three category buttons and, while IdAnim is 1 or
 * 2, a naming sub-panel; a click there only sets flags (AnimON, AnimEnd). Update turns those flags
 * into frame-by-frame state machines: AnimGo opens the sub-panel, AnimEndVoid slides the confirm
 * button away, and exit fades over the screen, hands the finished video to guiVideo and resets
 * this and the sibling GUI components. GUI_R holds current rects and GUI_RS their scaled rest
 * positions, so every animation recomputes positions from the snapshot rather than accumulating
 * offsets.
 */
using UnityEngine;
using System.Collections.Generic;

public class Vlogi : MonoBehaviour 
{
	/// <summary>
	/// Shared component read and written throughout: its click delay gates the buttons, its
	/// recordVlogInterest feeds the progress bars, and its rects, colors and styles are changed
	/// when opening and leaving the panel.
	/// </summary>
	public GUIFilm guiFilm;

	/// <summary>
	/// Rects given in 854x480 layout units and converted to pixels once in Start. Indices have
	/// fixed roles: 0-3 category boxes, 4-6 action buttons, 7-9 title buttons, 10-19 the sub-panel.
	/// </summary>
	public List<Rect> GUI_R = new List<Rect> ();
	/// <summary>
	/// Scaled rest positions, filled once after scaling; movement code always offsets from these.
	/// </summary>
	public List<Rect> GUI_RS = new List<Rect>();
	public List<GUIStyle> GUI_S = new List<GUIStyle> ();
	/// <summary>
	/// Font sizes as authored, saved before Start overwrites GUI_S fontSize, so scaling always
	/// starts from the layout value.
	/// </summary>
	public List<int> GUI_S_Size = new List<int> ();
	/// <summary>
	/// Content offsets as authored, saved for the same reason.
	/// </summary>
	public List<Vector2> GUI_SA = new List<Vector2> ();
	/// <summary>
	/// Background colors whose alpha drives fades; the sub-panel for IdAnim 1 only draws once
	/// GUI_C[1] alpha passes 0.1.
	/// </summary>
	public List<Color> GUI_C = new List<Color> ();

	/// <summary>
	/// Scratch rects reused for every element during Start's rescaling.
	/// </summary>
	public Rect wartosc;
	public Rect wynik;

	/// <summary>
	/// Diagonal of the stored screen size, used to scale fonts.
	/// </summary>
	public float Pitagoras;
	public float textScale;

	/// <summary>
	/// Full word pools, sized in the inspector and overwritten in Start with localized words.
	/// </summary>
	public List<string> Vlog_Przymiotnik = new List<string> ();
	public List<string> Vlog_Rzeczownik = new List<string> ();

	/// <summary>
	/// Working copies that AnimGo draws from without replacement, so the three offered titles never
	/// reuse the same list entry.
	/// </summary>
	public List<string> Vlog_One_Przymiotnik = new List<string> ();
	public List<string> Vlog_One_Rzeczownik = new List<string> ();

	/// <summary>
	/// Downward offset of the category rects while opening. It grows in proportion to itself, so it
	/// only moves when non-zero; exit puts it back to 1.
	/// </summary>
	public float przesun = 1;
	public float przesunY;

	/// <summary>
	/// Values captured when the panel opens and passed to guiVideo when the video is finished.
	/// </summary>
	public int Rec;
	public int Edit;
	public int Public;

	/// <summary>
	/// One-shot request to recolor the category buttons; Sprawdzanie clears it.
	/// </summary>
	public bool sprawdz;

	/// <summary>
	/// IdAnim selects the sub-panel: 1 for the first category, 2 for the second, 0 for none.
	/// etapAnimOn is AnimGo's stage (0 pick titles, 1 slide, 2 fade in).
	/// </summary>
	public bool AnimON;
	public int IdAnim;
	private int etapAnimOn;

	/// <summary>
	/// Starts the three-stage exit sequence; etapExit holds its stage.
	/// </summary>
	public bool exiT;
	public string Name;

	/// <summary>
	/// Titles offered as the three choices for the first category.
	/// </summary>
	public string VideoName1;
	public string VideoName2;
	public string VideoName3;

	private GameObject LG;
	Languages LG_Script;
	LanguagesTitle LG_Title;

	/// <summary>
	/// Button captions. They are replaced by localized strings in Start, and comparing them with
	/// TextString[38], [41] and [48] decides whether a button opens a panel, what message it shows
	/// and how it is colored.
	/// </summary>
	public string czynnosc1 = "NAGRAJ";
	public string czynnosc2 = "NAGRAJ";
	public string czynnosc3 = "NAGRAJ";

	public bool AnimEnd;
	/// <summary>
	/// Slide offset of the confirm button; like przesun it grows in proportion to itself, so it
	/// only moves when non-zero, and exit sets it to 1.
	/// </summary>
	public float przesunEnd;

	/// <summary>
	/// Number of finished videos per category; they feed the counter text and the default name of
	/// the second category.
	/// </summary>
	public int ProsteVlogiLoncznie;
	public int CodzienneVlogiLoncznie;
	/// <summary>
	/// Name typed for the second category; empty means the generated default name is used.
	/// </summary>
	public string VideoCodziennyVlogName;

	/// <summary>
	/// Layout distances converted to pixels in Start; the number is the 854x480 value. For a stored
	/// height of 720, Liczba_60__H is 60 * 720 / 480 = 90.
	/// </summary>
	public float Liczba_60__H;
	public float Liczba_230_H;
	public float Liczba_247_H;
	public float Liczba_195_H;
	public float Liczba_839_W;
	public float Liczba_280_H;
	public float Liczba_205_H;

	public int etapExit;

	/// <summary>
	/// Sibling components whose lists and flags exit resets directly.
	/// </summary>
	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public AnimDrzewko guiAnimDrzewko;
	public GUIVideo guiVideo;

	void Start () 
	{
		// The scene needs an object named "Languages" carrying both language components; otherwise
		// the GetComponent calls fail on a null reference.
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();
		LG_Title = LG.GetComponent<LanguagesTitle> ();

		Liczba_60__H = 60 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_230_H = 230 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_247_H = 247 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_195_H = 195 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_839_W = 839 * PlayerPrefs.GetFloat ("Screen.w") / 854;
		Liczba_280_H = 280 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_205_H = 205 * PlayerPrefs.GetFloat ("Screen.h") / 480;

		// Original sizes and offsets are recorded before any scaling, so the later loops scale
		// from the authored values.
		for (int i = 0; i < GUI_S.Count; i++) 
		{
			GUI_S_Size.Add (GUI_S [i].fontSize);
		}
		for (int i = 0; i < GUI_S.Count; i++) 
		{
			GUI_SA.Add (GUI_S[i].contentOffset);
		}

		// The font scale is the ratio of this diagonal to the 854x480 diagonal, 979.6509. For
		// 1708x960 the diagonal is about 1959.3, so a size of 20 becomes 40.
		Pitagoras = Mathf.Sqrt((PlayerPrefs.GetFloat ("Screen.w") * PlayerPrefs.GetFloat ("Screen.w")) + (PlayerPrefs.GetFloat ("Screen.h") * PlayerPrefs.GetFloat ("Screen.h"))); 

		for (int i = 0; i < GUI_R.Count; i++) 
		{
			// wynik holds how many times each value fits into the layout size, and wartosc divides
			// the real size by it, giving x * screenW / 854. For x = 427 and a width of 1280,
			// wynik.x is 2 and wartosc.x is 640. A zero component gives an infinite float ratio
			// and maps back to 0.
			wynik.x = 854f / GUI_R [i].x;
			wynik.y = 480f / GUI_R [i].y;
			wynik.width = 854f / GUI_R [i].width;
			wynik.height = 480f / GUI_R [i].height;

			wartosc.x = PlayerPrefs.GetFloat ("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat ("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat ("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat ("Screen.h") / wynik.height;
			
			// Writes the pixel rect back in place, so running this loop again would scale already
			// scaled values.
			GUI_R [i] = wartosc;
		}

		//Tekst
		for (int i = 0; i < GUI_S.Count; i++) 
		{
			// The result is truncated when cast to int, so 20.9 becomes 20.
			textScale = GUI_S_Size [i] * Pitagoras / 979.65090f;
			
			GUI_S [i].fontSize = (int)textScale;
		}

		//Zapamietanie polozen
		for(int i = 0 ; i < GUI_R.Count ; i++)
		{
			// Snapshot of the scaled rests, taken after scaling so that offsets are added to pixel
			// values.
			GUI_RS.Add (GUI_R[i]);
		}

		for (int i = 0; i < GUI_S.Count; i++) 
		{
			// Each offset axis is scaled separately, x by width/854 and y by height/480.
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat ("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat ("Screen.h") / 480);
		}

		// Button 1 starts with the available caption and buttons 2 and 3 with the locked caption,
		// the one Komunikat handles as "Zablokowany".
		czynnosc1 = LG_Script.TextString [38];
		czynnosc2 = LG_Script.TextString [41];
		czynnosc3 = LG_Script.TextString [41];

		// Entries are replaced in place, so the inspector sizes decide how many words load.
		// Adjectives read from index 0 upward and nouns from 40 upward; with more than 40
		// adjectives the two ranges share entries.
		for (int i = 0; i < Vlog_Przymiotnik.Count; i++) 
		{
			Vlog_Przymiotnik [i] = LG_Title.TextString [0 + i];
		}
		for (int i = 0; i < Vlog_Rzeczownik.Count; i++) 
		{
			Vlog_Rzeczownik [i] = LG_Title.TextString [40 + i];
		}
	}

	void Awake()
	{
		// Runs before Start. All animations scale by Time.deltaTime, so the cap changes
		// smoothness, not their duration.
		Application.targetFrameRate = 60;
	}

	void Update () 
	{
		// Each flag is polled every frame. exit is checked before AnimEndVoid, so when AnimEndVoid
		// sets exiT the exit sequence begins on the following frame.
		if (sprawdz == true) 
		{
			Sprawdzanie ();
		}

		if (AnimON == true) 
		{
			AnimGo ();
		}

		if (exiT == true) 
		{
			exit ();
		}

		if (AnimEnd == true) 
		{
			AnimEndVoid ();
		}
	}

	/// <summary>
	/// Draws the panel and handles clicks. GUI.Box and GUI.Button only work while Unity is
	/// processing OnGUI, so this must be called from there. Clicks do no animation themselves; they
	/// set IdAnim and AnimON or AnimEnd for Update.
	/// </summary>
	public void SGUI()
	{
		GUI.backgroundColor = GUI_C [0];
		GUI.Box (GUI_R [0], LG_Script.TextString [236], GUI_S [0]);
		GUI.Box (GUI_R [1], LG_Script.TextString [237], GUI_S [1]);
		GUI.Box (GUI_R [2], LG_Script.TextString [238], GUI_S [2]);
		GUI.Box (GUI_R [3], LG_Script.TextString [239], GUI_S [3]);

		// GUI.Button is evaluated first, so the button is always drawn; the click only counts
		// while guiFilm.przesunRedBlockDelay is at most 0.5.
		if (GUI.Button (GUI_R [4], "" + czynnosc1, GUI_S [4]) && guiFilm.przesunRedBlockDelay <= 0.5f) 
		{
			// Opening needs fewer than 3 videos in guiVideo.VideoList, real_exp of at least 2 and
			// the available caption; otherwise Komunikat explains the refusal from the caption.
			if(guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc1 == LG_Script.TextString [38])
			{
				IdAnim = 1;

				AnimON = true;
			}
			else
			{
				Komunikat(czynnosc1);
			}
		}
		if (GUI.Button (GUI_R [5], "" + czynnosc2, GUI_S [5]) && guiFilm.przesunRedBlockDelay <= 0.5f) 
		{
			if(guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc2 == LG_Script.TextString [38])
			{
				IdAnim = 2;

				AnimON = true;
			}
			else
			{
				Komunikat(czynnosc2);
			}
		}
		// The third button never opens a panel: when the same conditions hold it posts the "NIE"
		// message, otherwise the locked message.
		if (GUI.Button (GUI_R [6], "" + czynnosc3, GUI_S [6]) && guiFilm.przesunRedBlockDelay <= 0.5f) 
		{
			if(guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc3 == LG_Script.TextString [38])
			{
				Komunikat("NIE");
			}
			else
			{
				Komunikat(LG_Script.TextString [41]);
			}
		}

		if (IdAnim == 1) 
		{
			// The panel stays hidden until AnimGo's fade has lifted GUI_C[1] alpha past 0.1; exit
			// sets it back to 0.
			if (GUI_C [1].a > 0.1f) 
			{
				GUI.backgroundColor = GUI_C [1];
				
				if (GUI.Button (GUI_R [7], LG_Script.TextString [240] + " " + VideoName1, GUI_S [7])) 
				{
					// Choosing a title stores it in Name and highlights that button in blue while
					// the other two turn black, all at full alpha.
					Name = VideoName1;

					GUI_S [7].normal.textColor = new Color32 (98, 184, 224, 255);
					GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
				}
				if (GUI.Button (GUI_R [8], LG_Script.TextString [240] + " " + VideoName2, GUI_S [8])) 
				{
					Name = VideoName2;
					
					GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [8].normal.textColor = new Color32 (98, 184, 224, 255);
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
				}
				if (GUI.Button (GUI_R [9], LG_Script.TextString [240] + " " + VideoName3, GUI_S [9])) 
				{
					Name = VideoName3;
					
					GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].normal.textColor = new Color32 (98, 184, 224, 255);
				}

				GUI.backgroundColor = GUI_C [2];
				GUI.Box (GUI_R [10], "", GUI_S [10]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [11], LG_Script.TextString [236], GUI_S [11]);

				GUI.backgroundColor = GUI_C [3];
				GUI.Box (GUI_R [13], "", GUI_S [13]);
				GUI.backgroundColor = GUI_C [4];
				// The bar fill is recordVlogInterest as a percentage of the track width; interest
				// 50 on a 200 px track fills 100 px.
				GUI.Box (new Rect (GUI_R [14].x, GUI_R [14].y, (guiFilm.recordVlogInterest [0] * GUI_R [13].width) / 100, GUI_R [14].height), "", GUI_S [14]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [15], LG_Script.TextString [241], GUI_S [15]);

				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [16], LG_Script.TextString [242] + " " + ProsteVlogiLoncznie, GUI_S [16]);

				GUI.backgroundColor = GUI_C [1];
				// Confirming needs a non-empty Name, which AnimGo sets to the first title.
				// guiFilm.Obliczenia gets the category index (0 here, 1 below), and AnimEnd starts
				// the button slide that leads to exit.
				if (GUI.Button (GUI_R [12], "", GUI_S [12]) && Name != "") 
				{
					guiFilm.Obliczenia(0);

					AnimEnd = true;
				}
			}
		} 
		else if (IdAnim == 2)
		{
			//Tlo
			GUI.backgroundColor = GUI_C [2];
			GUI.Box (GUI_R [10], "", GUI_S [10]);
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [11], LG_Script.TextString [237], GUI_S [11]);
			
			//Intresujacosc
			GUI.backgroundColor = GUI_C [3];
			GUI.Box (GUI_R [13], "", GUI_S [13]);
			GUI.backgroundColor = GUI_C [4];
			GUI.Box (new Rect (GUI_R [14].x, GUI_R [14].y, (guiFilm.recordVlogInterest [1] * GUI_R [13].width) / 100, GUI_R [14].height), "", GUI_S [14]);
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [15], LG_Script.TextString [241], GUI_S [15]);
			
			//Ilosc
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [16], LG_Script.TextString [242] + " " + CodzienneVlogiLoncznie, GUI_S [16]);

			//Nazwa
			if(VideoCodziennyVlogName != "")
			{
				// With a typed name, field 17 shows blue and the default name in box 19 black.
				// Colors change only on a mismatch and only if the alpha has already reached 1, so
				// the fade-in from AnimGo is not cut short.
				if(GUI_S[17].normal.textColor != new Color32(98, 184, 224, 255) || GUI_S[19].normal.textColor != new Color32(0, 0, 0, 255))
				{
					if(GUI_S[17].normal.textColor.a >= 1)
					{
						GUI_S[17].normal.textColor = new Color32(98, 184, 224, 255);
					}
					
					if(GUI_S[19].normal.textColor.a >= 1)
					{
						GUI_S[19].normal.textColor = new Color32(0, 0, 0, 255);
					}
				}
				
				GUI.backgroundColor = GUI_C [1];
				// The text area accepts up to 30 characters, and Name follows whatever is typed.
				VideoCodziennyVlogName = GUI.TextArea (GUI_R [17], VideoCodziennyVlogName, 30, GUI_S [17]);
				Name = "" + VideoCodziennyVlogName;
				
			}
			else
			{
				// With an empty name the colors swap: field 17 black, default name in box 19 blue.
				if(GUI_S[17].normal.textColor != new Color32(0, 0, 0, 255) || GUI_S[19].normal.textColor != new Color32(98, 184, 224, 255))
				{
					if(GUI_S[17].normal.textColor.a >= 1)
					{
						GUI_S[17].normal.textColor = new Color32(0, 0, 0, 255);
					}
					
					if(GUI_S[19].normal.textColor.a >= 1)
					{
						GUI_S[19].normal.textColor = new Color32(98, 184, 224, 255);
					}
				}
				
				GUI.backgroundColor = GUI_C [1];
				VideoCodziennyVlogName = GUI.TextArea (GUI_R [17], VideoCodziennyVlogName, 30, GUI_S [17]);
				
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				// A placeholder label is drawn over the empty field on a transparent background.
				GUI.Label (GUI_R [17], LG_Script.TextString [243], GUI_S [17]);
				
				// Name falls back to the category caption, TextString[244] and the next count;
				// with CodzienneVlogiLoncznie at 2 it ends in "3".
				Name = LG_Script.TextString [237] + " " + LG_Script.TextString [244] + " " + (CodzienneVlogiLoncznie+1).ToString ();
				
			}
			
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [18], LG_Script.TextString[245], GUI_S [18]);

			GUI.backgroundColor = new Color (0, 0, 0, 0);
			// Always shows the default name, so the user sees what an empty field will produce.
			GUI.Box (GUI_R [19], LG_Script.TextString [237] + " " + LG_Script.TextString [244] + " " + (CodzienneVlogiLoncznie+1).ToString (), GUI_S [19]);
			
			GUI.backgroundColor = GUI_C [1];
			if (GUI.Button (GUI_R [12], "", GUI_S [12]) && Name != "") 
			{
				guiFilm.Obliczenia(1);
				
				AnimEnd = true;
			}
		}
	}

	/// <summary>
	/// Three-stage opening animation driven from Update while AnimON is set; stage 2 clears AnimON
	/// and returns to stage 0.
	/// </summary>
	void AnimGo()
	{
		if (etapAnimOn == 0) 
		{
			// Pools are rebuilt from the full lists each time, so removals from the previous
			// opening do not carry over.
			Vlog_One_Przymiotnik.Clear ();
			Vlog_One_Rzeczownik.Clear ();

			for (int i = 0; i < Vlog_Przymiotnik.Count; i++) 
			{
				Vlog_One_Przymiotnik.Add (Vlog_Przymiotnik [i]);
			}
			for (int i = 0; i < Vlog_Rzeczownik.Count; i++) 
			{
				Vlog_One_Rzeczownik.Add (Vlog_Rzeczownik [i]);
			}

			// Random.Range with ints excludes the upper bound, so any index of the current pool
			// can be picked. Each pool needs at least three entries, because each pick removes one
			// and indexing an empty pool fails.
			int v = Random.Range (0, Vlog_One_Przymiotnik.Count);
			int v2 = Random.Range (0, Vlog_One_Rzeczownik.Count);

			VideoName1 = "" + Vlog_One_Przymiotnik [v] + " " + Vlog_One_Rzeczownik [v2];
			// Remove deletes the first element equal to the picked word, so with duplicate words
			// the removed entry may be an earlier copy; the pool still shrinks by one.
			Vlog_One_Przymiotnik.Remove (Vlog_One_Przymiotnik [v]);
			Vlog_One_Rzeczownik.Remove (Vlog_One_Rzeczownik [v2]);

			v = Random.Range (0, Vlog_One_Przymiotnik.Count);
			v2 = Random.Range (0, Vlog_One_Rzeczownik.Count);
			
			VideoName2 = "" + Vlog_One_Przymiotnik [v] + " " + Vlog_One_Rzeczownik [v2];
			Vlog_One_Przymiotnik.Remove (Vlog_One_Przymiotnik [v]);
			Vlog_One_Rzeczownik.Remove (Vlog_One_Rzeczownik [v2]);

			v = Random.Range (0, Vlog_One_Przymiotnik.Count);
			v2 = Random.Range (0, Vlog_One_Rzeczownik.Count);
			
			VideoName3 = "" + Vlog_One_Przymiotnik [v] + " " + Vlog_One_Rzeczownik [v2];
			Vlog_One_Przymiotnik.Remove (Vlog_One_Przymiotnik [v]);
			Vlog_One_Rzeczownik.Remove (Vlog_One_Rzeczownik [v2]);

			// Rec ends up between 3 and 6 and Edit between 3 and 7; Public is copied from guiFilm
			// unchanged.
			guiFilm.Rec = Random.Range (0, 4) + 3;
			guiFilm.Edit = Random.Range (0, 5) + 3;

			Rec = guiFilm.Rec;
			Edit = guiFilm.Edit;
			Public = guiFilm.Public;

			// The first title is preselected and highlighted, so confirm works without a click.
			Name = VideoName1;

			GUI_S [7].normal.textColor = new Color32 (98, 184, 224, 255);

			etapAnimOn = 1;
		}

		else if (etapAnimOn == 1) 
		{
			// Each frame multiplies przesun by (1 + 10 * deltaTime). At 60 fps that is about 1.167
			// per frame, so going from 1 past 230 (height 480) takes about 35 frames, roughly 0.6
			// s.
			przesun += (przesun * 10) * Time.deltaTime;

			int i = 0;
			// Category boxes and action buttons 0-6 slide down from their rest positions by
			// przesun.
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
			i = 1;
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
			i = 2;
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
			i = 3;
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
			i = 4;
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
			i = 5;
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
			i = 6;
			GUI_R[i] = new Rect (GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);

			//Przesuniecie reklam filmow
			if(przesun > Liczba_60__H && guiFilm.AnimPasek == false)
			{
				// Set only once, when the slide passes 60 layout units, to start guiFilm's own bar
				// animation.
				guiFilm.AnimPasek = true;
			}

			// Past 230 layout units guiFilm's rects 8 and 9 take the heights 280 and 205, and the
			// fade stage begins; exit restores them to 247 and 195.
			if (przesun > Liczba_230_H) 
			{
				int ii = 8;
				guiFilm.GUI_R [ii] = new Rect (guiFilm.GUI_R [ii].x, guiFilm.GUI_R [ii].y,
					guiFilm.GUI_R [ii].width, Liczba_280_H);

				ii = 9;
				guiFilm.GUI_R [ii] = new Rect (guiFilm.GUI_R [ii].x, guiFilm.GUI_R [ii].y,
					guiFilm.GUI_R [ii].width, Liczba_205_H);

				etapAnimOn = 2;
			}
		}

		else if (etapAnimOn == 2) 
		{
			// Alphas rise by 4 per second, so a fade from 0 takes about 0.25 s; it ends when
			// GUI_C[2] alpha reaches 1.
			if (IdAnim == 1) 
			{
				//Przyciski
				GUI_S [7].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_S [8].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_S [9].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				//Tlo
				GUI_S [11].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				GUI_C [1] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [2] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [3] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [4] += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				//Text
				int i = 15;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				i = 16;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				if (GUI_C [2].a >= 1)
				{
					etapAnimOn = 0;
					AnimON = false;
				}
			}
			else if (IdAnim == 2) 
			{
				//Tlo
				GUI_S [11].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				//Text
				int i = 15;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				i = 16;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				//Oczko intresu
				i = 17;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				i = 18;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				i = 19;
				GUI_S [i].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				
				GUI_C [1] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [2] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [3] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [4] += new Color (0, 0, 0, 4 * Time.deltaTime);	
				
				if (GUI_C [2].a >= 1)
				{
					etapAnimOn = 0;
					AnimON = false;
				}
			}
		}
	}

	/// <summary>
	/// Posts a message through guiBack. If no message is animating it sets the text and starts the
	/// animation; if one is, it replaces the text and restarts the animation by setting time to
	/// 0.01, the text alpha of guiBack.GUI_S[13] to 0 and PrzesunNapis to -20 layout units (-30 px
	/// at a width of 1280).
	/// </summary>
	void Komunikat(string czynnosc)
	{
		//Komunikat wyskakujący
		
		if (guiBack.AnimKomunikat == false) 
		{
			// Both checks run on their own, so when experience is too low and the list is also
			// full, the full-list text is written last and is the one shown.
			if(czynnosc == LG_Script.TextString [38])
			{
				if(guiBack.real_exp < 2)
				{
					guiBack.KomunikatText = LG_Script.TextString [39];

					guiBack.AnimKomunikat = true;
				}

				if(guiVideo.VideoList.Count >= 3)
				{
					guiBack.KomunikatText = LG_Script.TextString [40];

					guiBack.AnimKomunikat = true;
				}
			}
			//Zablokowany
			else if(czynnosc == LG_Script.TextString [41])
			{
				guiBack.KomunikatText = LG_Script.TextString [24];

				guiBack.AnimKomunikat = true;
			}
			else if(czynnosc == LG_Script.TextString [48])
			{
				guiBack.KomunikatText = LG_Script.TextString [25];
				
				guiBack.AnimKomunikat = true;
			}
            else if (czynnosc == "NIE")
            {
                // The "NIE" message is TextString[26] with "//" put in front of it.
                guiBack.KomunikatText = "//"+LG_Script.TextString[26];

                guiBack.AnimKomunikat = true;
            }

		} 
		else 
		{
			// Same mapping as above, but each branch restarts the message that is already running
			// instead of starting a new one.
			if(czynnosc == LG_Script.TextString [38])
			{
				if(guiBack.real_exp < 2)
				{
					guiBack.KomunikatText = LG_Script.TextString [39];
					
					guiBack.time = 0.01f;
					
					guiBack.GUI_S [13].normal.textColor =
						new Color (guiBack.GUI_S [13].normal.textColor.r,
						           guiBack.GUI_S [13].normal.textColor.g,
						           guiBack.GUI_S [13].normal.textColor.b, 0);
					
					guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
				}

				if(guiVideo.VideoList.Count >= 3)
				{
					guiBack.KomunikatText = LG_Script.TextString [40];
					
					guiBack.time = 0.01f;
					
					guiBack.GUI_S [13].normal.textColor =
						new Color (guiBack.GUI_S [13].normal.textColor.r,
						           guiBack.GUI_S [13].normal.textColor.g,
						           guiBack.GUI_S [13].normal.textColor.b, 0);
					
					guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
				}
					
			}
			//Zablokowany
			else if(czynnosc == LG_Script.TextString [41])
			{
				guiBack.KomunikatText = LG_Script.TextString [24];
				
				guiBack.time = 0.01f;
				
				guiBack.GUI_S [13].normal.textColor =
					new Color (guiBack.GUI_S [13].normal.textColor.r,
					           guiBack.GUI_S [13].normal.textColor.g,
					           guiBack.GUI_S [13].normal.textColor.b, 0);
				
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			}
			else if(czynnosc == LG_Script.TextString [48])
			{
				guiBack.KomunikatText = LG_Script.TextString [25];
				
				guiBack.time = 0.01f;
				
				guiBack.GUI_S [13].normal.textColor =
					new Color (guiBack.GUI_S [13].normal.textColor.r,
					           guiBack.GUI_S [13].normal.textColor.g,
					           guiBack.GUI_S [13].normal.textColor.b, 0);
				
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			}
            else if (czynnosc == "NIE")
            {
                guiBack.KomunikatText = "//" + LG_Script.TextString[26];

                guiBack.time = 0.01f;

                guiBack.GUI_S[13].normal.textColor =
                    new Color(guiBack.GUI_S[13].normal.textColor.r,
                               guiBack.GUI_S[13].normal.textColor.g,
                               guiBack.GUI_S[13].normal.textColor.b, 0);

                guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
            }
		}
	}

	/// <summary>
	/// Slides the confirm button right from its rest position, multiplying przesunEnd by (1 + 14 *
	/// deltaTime) each frame. Once the offset exceeds the button's width it stops and hands over to
	/// exit.
	/// </summary>
	void AnimEndVoid()
	{
		przesunEnd += (przesunEnd * 14) * Time.deltaTime;

		GUI_R [12] = new Rect (GUI_RS [12].x + przesunEnd, GUI_RS [12].y, GUI_RS [12].width, GUI_RS [12].height);

		if (przesunEnd > GUI_R [12].width) 
		{
			AnimEnd = false;
			exiT = true;
		}
	}

	/// <summary>
	/// Three stages: fade two cover colors in, reset everything in one frame while covered, then
	/// fade them out. The nested ifs require both covers to pass the threshold before a stage ends.
	/// </summary>
	void exit()
	{
		if (etapExit == 0) 
		{
			// Alpha rises by 5 per second, about 0.2 s to full cover.
			guiBack.GUI_C [7] += new Color (0, 0, 0, 5) * Time.deltaTime;
			guiFilm.GUI_C [3] += new Color (0, 0, 0, 5) * Time.deltaTime;

			if (guiBack.GUI_C [7].a > 1)
				if (guiFilm.GUI_C [3].a > 1) 
			{
				// Alpha is clamped to exactly 1, because the increment can overshoot.
				guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 1);
				guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 1);
				etapExit = 1;
			}
		} 
		else if (etapExit == 1) 
		{
			// Runs exactly once per exit, then moves to stage 2.
			guiFilm.GUI_C [0] = new Color (guiFilm.GUI_C [0].r, guiFilm.GUI_C [0].g, guiFilm.GUI_C [0].b, 0);
			guiFilm.GUI_C [1] = new Color (guiFilm.GUI_C [1].r, guiFilm.GUI_C [1].g, guiFilm.GUI_C [1].b, 0);
			guiFilm.GUI_C [2] = new Color (guiFilm.GUI_C [2].r, guiFilm.GUI_C [2].g, guiFilm.GUI_C [2].b, 0);
			
			GUI_C [0] = new Color (GUI_C [0].r, GUI_C [0].g, GUI_C [0].b, 0);
			
			guiFilm.GUI_S [1].normal.textColor = new Color (guiFilm.GUI_S [1].normal.textColor.r,
			                                                guiFilm.GUI_S [1].normal.textColor.g,
			                                                guiFilm.GUI_S [1].normal.textColor.b, 0);
			guiFilm.GUI_S [2].normal.textColor = new Color (guiFilm.GUI_S [2].normal.textColor.r,
			                                                guiFilm.GUI_S [2].normal.textColor.g,
			                                                guiFilm.GUI_S [2].normal.textColor.b, 0);
			guiFilm.GUI_S [3].normal.textColor = new Color (guiFilm.GUI_S [3].normal.textColor.r,
			                                                guiFilm.GUI_S [3].normal.textColor.g,
			                                                guiFilm.GUI_S [3].normal.textColor.b, 0);
			guiFilm.GUI_S [4].normal.textColor = new Color (guiFilm.GUI_S [4].normal.textColor.r,
			                                                guiFilm.GUI_S [4].normal.textColor.g,
			                                                guiFilm.GUI_S [4].normal.textColor.b, 0);
			
			GUI_S [0].normal.textColor = new Color (GUI_S [0].normal.textColor.r,
			                                        GUI_S [0].normal.textColor.g,
			                                        GUI_S [0].normal.textColor.b, 0);
			GUI_S [1].normal.textColor = new Color (GUI_S [1].normal.textColor.r,
			                                        GUI_S [1].normal.textColor.g,
			                                        GUI_S [1].normal.textColor.b, 0);
			GUI_S [2].normal.textColor = new Color (GUI_S [2].normal.textColor.r,
			                                        GUI_S [2].normal.textColor.g,
			                                        GUI_S [2].normal.textColor.b, 0);
			GUI_S [3].normal.textColor = new Color (GUI_S [3].normal.textColor.r,
			                                        GUI_S [3].normal.textColor.g,
			                                        GUI_S [3].normal.textColor.b, 0);
			GUI_S [4].normal.textColor = new Color (GUI_S [4].normal.textColor.r,
			                                        GUI_S [4].normal.textColor.g,
			                                        GUI_S [4].normal.textColor.b, 0);
			GUI_S [5].normal.textColor = new Color (GUI_S [5].normal.textColor.r,
			                                        GUI_S [5].normal.textColor.g,
			                                        GUI_S [5].normal.textColor.b, 0);
			GUI_S [6].normal.textColor = new Color (GUI_S [6].normal.textColor.r,
			                                        GUI_S [6].normal.textColor.g,
			                                        GUI_S [6].normal.textColor.b, 0);
			
			guiFilm.raz = 0;
			
			// przesun returns to 1 and rects 0-6 are placed one pixel below rest, so the next
			// opening grows from a non-zero value.
			przesun = 1;
			
			guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_247_H);
			guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_195_H);
			
			// Resets AnimGo to its title-picking stage for the next opening.
			etapAnimOn = 0;
			
			int i = 0;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			i = 1;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			i = 2;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			i = 3;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			i = 4;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			i = 5;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			i = 6;
			GUI_R [i] = new Rect (GUI_RS [i].x, GUI_RS [i].y + przesun, GUI_RS [i].width, GUI_RS [i].height);
			
			//Reset widoczności
			
			i = 1;
			// Zeroing these alphas hides the sub-panel again through SGUI's alpha gate and lets
			// the next fade start from 0.
			GUI_C [i] = new Color (GUI_C [i].r, GUI_C [i].g, GUI_C [i].b, 0);	//Czlowiek
			i = 2;
			GUI_C [i] = new Color (GUI_C [i].r, GUI_C [i].g, GUI_C [i].b, 0);	//Szary
			i = 3;
			GUI_C [i] = new Color (GUI_C [i].r, GUI_C [i].g, GUI_C [i].b, 0);	//Oczko
			i = 4;
			GUI_C [i] = new Color (GUI_C [i].r, GUI_C [i].g, GUI_C [i].b, 0);	//Text
			
			i = 7;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Przycisk 1
			i = 8;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Przycisk 2
			i = 9;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Przycisk 3
			i = 11;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Inf. Przycisk
			
			i = 15;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Komunikat 1
			i = 16;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Komunikat 2
			i = 17;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Komunikat 3
			i = 18;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Komunikat 4
			i = 19;
			GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, 
			                                        GUI_S [i].normal.textColor.b, 0);	//Komunikat 5
			
			i = 12;
			guiFilm.GUI_S [i].normal.textColor = new Color (guiFilm.GUI_S [i].normal.textColor.r,
			                                                guiFilm.GUI_S [i].normal.textColor.g, 
			                                                guiFilm.GUI_S [i].normal.textColor.b, 0);	//Przycisk 1
			i = 13;
			guiFilm.GUI_S [i].normal.textColor = new Color (guiFilm.GUI_S [i].normal.textColor.r,
			                                                guiFilm.GUI_S [i].normal.textColor.g, 
			                                                guiFilm.GUI_S [i].normal.textColor.b, 0);	//Przycisk 2
			i = 14;
			guiFilm.GUI_S [i].normal.textColor = new Color (guiFilm.GUI_S [i].normal.textColor.r,
			                                                guiFilm.GUI_S [i].normal.textColor.g, 
			                                                guiFilm.GUI_S [i].normal.textColor.b, 0);	//Przycisk 3
			i = 15;
			guiFilm.GUI_S [i].normal.textColor = new Color (guiFilm.GUI_S [i].normal.textColor.r,
			                                                guiFilm.GUI_S [i].normal.textColor.g, 
			                                                guiFilm.GUI_S [i].normal.textColor.b, 0);	//Przycisk 4
			
			// guiFilm.skala becomes 839 layout units in pixels.
			guiFilm.skala = Liczba_839_W;
			
			guiFilm.AnimPasek = false;
			
			guiFilm.input = false;
			
			guiFilm.menuID = 0;
			
			// Puts action button 5 exactly at rest, replacing the one-pixel offset set above.
			GUI_R [5] = GUI_RS [5];
			
			guiFilm.przesunRedBlockDelay = 0;
			
			//Reset na vlog
			
			guiUpBelka.GUI_S [11].normal.textColor = new Color (guiUpBelka.GUI_S [11].normal.textColor.r,
			                                                    guiUpBelka.GUI_S [11].normal.textColor.g,
			                                                    guiUpBelka.GUI_S [11].normal.textColor.b, 0);
			guiUpBelka.GUI_S [1].normal.textColor = new Color (guiUpBelka.GUI_S [1].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [1].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [1].normal.textColor.b, 1);
			
			guiUpBelka.GUI_R [1] = guiUpBelka.GUI_RS [1];
			guiUpBelka.GUI_R [10] = guiUpBelka.GUI_RS [10];
			
			i = 10;
			guiUpBelka.GUI_S [i].normal.textColor = new Color (guiUpBelka.GUI_S [i].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [i].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [i].normal.textColor.b, 1);
			i = 11;
			guiUpBelka.GUI_S [i].normal.textColor = new Color (guiUpBelka.GUI_S [i].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [i].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [i].normal.textColor.b, 0);
			i = 12;
			guiUpBelka.GUI_S [i].normal.textColor = new Color (guiUpBelka.GUI_S [i].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [i].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [i].normal.textColor.b, 0);
			
			guiUpBelka.CenterName = LG_Script.TextString [4];
			guiUpBelka.ToName = LG_Script.TextString [8];
			guiUpBelka.LastName = "";
			
			// Sets the empty-name colors with alpha 0, ready for the next fade-in.
			GUI_S [17].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [19].normal.textColor = new Color32 (98, 184, 224, 0);
			
			guiVideo.Off = false;
			guiVideo.On = true;
			guiVideo.offAll = false;
			
			guiUpBelka.On = true;
			
			//Powrot z reklamami
		
			guiBack.GUI_C [6] = new Color (guiBack.GUI_C [6].r, guiBack.GUI_C [6].g, guiBack.GUI_C [6].b, 1);
			
			guiBack.GUI_S [11].normal.textColor = new Color (guiBack.GUI_S [11].normal.textColor.r,
			                                                 guiBack.GUI_S [11].normal.textColor.g,
			                                                 guiBack.GUI_S [11].normal.textColor.b, 1);
			
			guiUpBelka.GUI_R [3] = guiUpBelka.GUI_RS [3];
			
			guiUpBelka.GUI_S [2].normal.textColor = new Color (guiUpBelka.GUI_S [2].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [2].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [2].normal.textColor.b, 1);
			guiUpBelka.GUI_S [3].normal.textColor = new Color (guiUpBelka.GUI_S [3].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [3].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [3].normal.textColor.b, 1);
			guiUpBelka.GUI_S [4].normal.textColor = new Color (guiUpBelka.GUI_S [4].normal.textColor.r,
			                                                   guiUpBelka.GUI_S [4].normal.textColor.g,
			                                                   guiUpBelka.GUI_S [4].normal.textColor.b, 1);
			
			guiUpBelka.GUI_S [10].normal.textColor = new Color (1, 1, 1, 1);
			
			guiUpBelka.GUI_C [2] = new Color (guiUpBelka.GUI_C [2].r, guiUpBelka.GUI_C [2].g, guiUpBelka.GUI_C [2].b, 1);
			guiUpBelka.GUI_C [3] = new Color (guiUpBelka.GUI_C [3].r, guiUpBelka.GUI_C [3].g, guiUpBelka.GUI_C [3].b, 1);
			guiUpBelka.GUI_C [4] = new Color (guiUpBelka.GUI_C [4].r, guiUpBelka.GUI_C [4].g, guiUpBelka.GUI_C [4].b, 1);
			guiUpBelka.GUI_C [9] = new Color (guiUpBelka.GUI_C [9].r, guiUpBelka.GUI_C [9].g, guiUpBelka.GUI_C [9].b, 0);
			
			//Kariera
			
			guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			
			guiAnimDrzewko.przesunPrzycisk = 1;
			
			guiAnimDrzewko.kariera = false;
			
			guiAnimDrzewko.etapKariera = 0;
			
			//Przyciski
			
			przesunEnd = 1;
			
			// The confirm button returns to rest plus one pixel, with przesunEnd at 1 so the next
			// slide can grow.
			GUI_R [12] = new Rect (GUI_RS [12].x + przesunEnd, GUI_RS [12].y, GUI_RS [12].width, GUI_RS [12].height);
			
			// Hands guiVideo the values captured when the panel opened, not the current guiFilm
			// values.
			guiVideo.Rec = Rec;
			guiVideo.Edit = Edit;
			guiVideo.Public = Public;
			
			if (IdAnim == 1) 
			{
				// First category: the title gets the TextString[240] prefix, and interest drops by
				// 15 to 34 points, clamped at 0. For example 40 minus 23 leaves 17, and 20 minus
				// 30 becomes 0.
				guiVideo.Nazwa = LG_Script.TextString [240] + " " + this.Name;
				guiVideo.Kategoria = LG_Script.TextString [236];

				guiFilm.recordVlogInterest [0] -= Random.Range (15, 35);

				if (guiFilm.recordVlogInterest [0] < 0)
					guiFilm.recordVlogInterest [0] = 0;

				ProsteVlogiLoncznie += 1;
			} 
			else if (IdAnim == 2) 
			{
				guiVideo.Nazwa = "" + this.Name;
				guiVideo.Kategoria = LG_Script.TextString [237];

				guiFilm.recordVlogInterest [1] -= Random.Range (15, 35);

				if (guiFilm.recordVlogInterest [1] < 0)
					guiFilm.recordVlogInterest [1] = 0;

				// After a second-category video, button 2 takes the TextString[48] caption. It no
				// longer equals the available caption, so SGUI refuses new recordings there and
				// Sprawdzanie would color it orange.
				czynnosc2 = LG_Script.TextString [48];
				CodzienneVlogiLoncznie += 1;
			}

			// Set after Nazwa, Kategoria and the counters are filled, so guiVideo sees a complete
			// entry.
			guiVideo.NewVideo = true;

			GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 0);

			// Clearing IdAnim hides the sub-panel, and clearing both names makes the next
			// second-category panel start empty.
			IdAnim = 0;
			Name = "";
			VideoCodziennyVlogName = "";

			etapExit = 2;
		} 
		else if (etapExit == 2) 
		{
			// Fades the covers out at 5 per second; alpha is clamped to 0 and exiT cleared only
			// when both fall below 0.
			guiBack.GUI_C [7] -= new Color (0, 0, 0, 5) * Time.deltaTime;
			guiFilm.GUI_C [3] -= new Color (0, 0, 0, 5) * Time.deltaTime;
			
			if (guiBack.GUI_C [7].a < 0)
				if (guiFilm.GUI_C [3].a < 0) 
			{
				guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 0);
				guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 0);
				
				etapExit = 0;
				exiT = false;
			}
		}
	}

	/// <summary>
	/// Maps each caption to a look. The available caption gets the active background and green
	/// text, and the locked caption the focused background and red text. For button 2,
	/// TextString[48] gets the active background and orange text; any other caption leaves button 2
	/// unchanged, while buttons 1 and 3 treat every caption except the available one as locked.
	/// </summary>
	void Sprawdzanie()
	{
		if (czynnosc1 == LG_Script.TextString [38]) 
		{
			GUI_S [0].normal.background = GUI_S [0].active.background;
			GUI_S [4].normal.textColor = new Color32 (81, 176, 85, 255);
		} 
		else 
		{
			GUI_S [0].normal.background = GUI_S [0].focused.background;
			GUI_S [4].normal.textColor = new Color32 (243, 68, 56, 255);
		}
		if (czynnosc2 == LG_Script.TextString [38]) 
		{
			GUI_S [1].normal.background = GUI_S [1].active.background;
			GUI_S [5].normal.textColor = new Color32 (81, 176, 85, 255);
		} 
		else if (czynnosc2 == LG_Script.TextString [41]) 
		{
			GUI_S [1].normal.background = GUI_S [1].focused.background;
			GUI_S [5].normal.textColor = new Color32 (243, 68, 56, 255);
		} 
		else if (czynnosc2 == LG_Script.TextString [48]) 
		{
			GUI_S [1].normal.background = GUI_S [1].active.background;
			GUI_S [5].normal.textColor = new Color32 (255, 154, 7, 255);
		}
		if (czynnosc3 == LG_Script.TextString [38]) 
		{
			GUI_S [2].normal.background = GUI_S [2].active.background;
			GUI_S [6].normal.textColor = new Color32 (81, 176, 85, 255);
		} 
		else 
		{
			GUI_S [2].normal.background = GUI_S [2].focused.background;
			GUI_S [6].normal.textColor = new Color32 (243, 68, 56, 255);
		}

		// Cleared at the end, so the recoloring runs once per request.
		sprawdz = false;
	}
}
