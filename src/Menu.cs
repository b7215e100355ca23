/*
 * Draws a main menu with the immediate-mode GUI, scaling every rectangle, font size and content
 * offset authored for an 854x480 layout to the screen size stored in PlayerPrefs. Start rescales
 * the inspector lists once, and OnGUI redraws each frame, choosing the panel by the menu string:
 * "menu", "newgame" or "info". None of the shown buttons switches panels itself; the main-menu
 * buttons set the anim flags and a button number, and several clicks count only once a colour or
 * text alpha has reached 1. Button text comes from the Languages component found in Start, and the
 * new-game panel calls reg.SGUI inside the same GUI pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class Menu : MonoBehaviour {

	/// <summary>
	/// Any value other than the three checked in OnGUI draws only the background box and the link
	/// box.
	/// </summary>
	public string menu = "menu";
	public AnimationVideo animvid;
	public Register reg;
	
	/// <summary>
	/// Read by index up to 28, so it needs at least 29 entries. Start overwrites the entries in
	/// place with screen-pixel values.
	/// </summary>
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	/// <summary>
	/// Start appends each style's original font size before overwriting it. The list must start
	/// empty, or index i no longer matches GUI_S[i].
	/// </summary>
	public List<int> GUI_S_Size;
	/// <summary>
	/// Start appends each style's original content offset in GUI_S order, so the same
	/// empty-at-start rule applies.
	/// </summary>
	public List<Vector2> GUI_SA;
	/// <summary>
	/// Entries up to index 9 are read, and the alphas of entries 0 and 9 decide whether clicks act.
	/// </summary>
	public List<Color> GUI_C;
	
	public string wersja;
	public string IdWersja;
	
	public bool anim;
	public bool animButton;
	public int button;
	public bool animExitMenu;
	public bool animMenuInput;
	public bool animStartNewGame;
	public bool animNewGameRozpocznij;
	public bool animToMenu;
	public bool animVideo;
	public bool animVideoNext;
	public bool animLoadGame;
	public bool animLanguages;
	
	public string T1;
	public string T2;
	
	public Rect wartosc, wynik;
	
	public float Pitagoras;
	public float textScale;
	
	public bool skalao;
	
	GameObject LG;
	Languages LG_Script;
	
	/// <summary>
	/// Stays 0 until the first OnGUI call, so StartGUI runs exactly once.
	/// </summary>
	int raz;
	
	void Start ()
	{
		PlayerPrefs.SetString("Wersja", wersja);
		PlayerPrefs.SetString("IdWersja", IdWersja);
		
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		for(int i = 0; i < GUI_S.Count; i++)
			GUI_S_Size.Add(GUI_S[i].fontSize);
		
		for(int i = 0; i < GUI_S.Count; i++)
			GUI_SA.Add(GUI_S[i].contentOffset);
		
		// The diagonal comes from the stored "Screen.w" and "Screen.h" prefs, not from Screen. If
		// they are missing, GetFloat returns 0 and every size scales to zero.
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		
		for(int i = 0; i < GUI_R.Count; i++)
		{
			// Taking the reciprocal and dividing again is the same as W*x/854. For example, x =
			// 427 gives wynik.x = 2, which on a 1280-wide screen yields 640.
			wynik.x = 854.0f/GUI_R[i].x;
			wynik.y = 480.0f/GUI_R[i].y;
			wynik.width = 854.0f/GUI_R[i].width;
			wynik.height = 480.0f/GUI_R[i].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			GUI_R[i] = wartosc;
			
			// The stored shift is added after scaling, so it is in screen pixels rather than
			// 854x480 units.
			GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}
		
		for(int i = 0; i < GUI_S.Count; i++)
		{
			// The font scales by the diagonal ratio and is truncated. On a 1280x720 screen
			// Pitagoras is about 1468.6, so size 20 becomes 29.98, which is stored as 29.
			textScale = GUI_S_Size[i]*Pitagoras/979.6509f;
			GUI_S[i].fontSize = (int)textScale;
		}
		
		// Snapshot taken after scaling and shifting, so it holds the final rects.
		for(int i = 0; i < GUI_R.Count; i++)
			GUI_RS.Add(GUI_R[i]);
		
		for(int i = 0; i < GUI_S.Count; i++)
		{
			// Uses the saved originals in GUI_SA, so each axis is scaled once by its own width or
			// height ratio.
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x*PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[i].y*PlayerPrefs.GetFloat("Screen.h")/480);
		}
		
		// Shows the "on" background for style 5, the button that only acts when a save exists.
		if(PlayerPrefs.GetInt("Have_Save") == 1)
		{
			GUI_S[5].normal.background = GUI_S[5].onNormal.background;
		}
	}
	
	void Awake()
	{
		// Awake runs before Start, so the cap is set before any drawing.
		Application.targetFrameRate = 60;
	}
	
	void Update ()
	{
	
	}
	
	void OnGUI ()
	{
		if(raz == 0)
		{
			StartGUI();
			
			raz = 1;
		}
		
		GUI.Box(GUI_R[0], "", GUI_S[0]);
		GUI.backgroundColor = new Color(1,1,1,1);
		
		if(menu == "menu")
		{
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1],"", GUI_S[1]);
		GUI.backgroundColor = new Color32(255,255,255,255);
		
		// The button is not drawn at all until its text is fully opaque.
		if(GUI_S[2].normal.textColor.a >= 1)
		{
			if(GUI.Button(GUI_R[2], LG_Script.TextString[1], GUI_S[2]))
				anim = true;
		}
		
		}
		
		GUI.backgroundColor = GUI_C[8];
		GUI.Box(GUI_R[26],"", GUI_S[26]);
		GUI.backgroundColor = GUI_C[9];
		
		// The link is drawn while partly visible but opens only at full alpha.
		if(GUI_C[9].a > 0)
		{
			if(GUI.Button(GUI_R[27],"www.studio-site.example/tt", GUI_S[27]))
			{
				if(GUI_C[9].a >= 1)
				{
					Application.OpenURL("http://studio-site.example/tt");
				}
			}
		}
		
		if(menu == "menu")
		{
			// Copies only the alpha from style 27, so the version text fades together with the
			// link.
			GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, GUI_S[27].normal.textColor.a);
			
			GUI.Box(GUI_R[3],"" + wersja, GUI_S[3]);
			GUI.backgroundColor = GUI_C[0];
			
			// Each button records its number and one flag. Clicks during a fade-in (alpha below 1)
			// are ignored.
			if(GUI.Button(GUI_R[4], "" + LG_Script.TextString[5], GUI_S[4]))
			{
				if(GUI_C[0].a >= 1)
				{
					animButton = true;
					button = 1;
					animExitMenu = true;
				}
			}
			if(GUI.Button(GUI_R[5], "" + LG_Script.TextString[6], GUI_S[5]))
			{	
				// Besides the alpha check, it also requires the save flag.
				if(GUI_C[0].a >= 1 && PlayerPrefs.GetInt("Have_Save") == 1)
				{
					animButton = true;
					button = 2;
					animLoadGame = true;
				}
			}
			if(GUI.Button(GUI_R[6], "" + LG_Script.TextString[7], GUI_S[6]))
			{
				if(GUI_C[0].a >= 1)
				{
					animButton = true;
					button = 3;
					animMenuInput = true;
				}
			}
			if(GUI.Button(GUI_R[7], "" + LG_Script.TextString[8], GUI_S[7]))
			{
				if(GUI_C[0].a >= 1)
				{
					animButton = true;
					button = 4;
					animLanguages = true;
				}
			}
		}
		
		if(menu == "newgame")
		{
			GUI.backgroundColor = GUI_C[2];
			GUI.Box(GUI_R[9] ,"", GUI_S[9]);
			GUI.backgroundColor = new Color32(255,255,255,255);
			GUI.Box(GUI_R[14] ,"", GUI_S[14]);
			GUI.backgroundColor = GUI_C[6];
			GUI.Box(GUI_R[15] ,"", GUI_S[15]);
			GUI.backgroundColor = GUI_C[7];
			GUI.Box(GUI_R[16] ,"", GUI_S[16]);
			
			GUI.Box(GUI_R[17], "" + T1, GUI_S[17]);
			GUI.Box(GUI_R[18], "" + T2, GUI_S[18]);
			// Clicking sets animations, so from the next frame these buttons are no longer drawn
			// until it is cleared.
			if(!animvid.animations)
			{
				if(GUI.Button(GUI_R[19], "", GUI_S[19]))
				{
					animvid.animations = true;
					animVideoNext = true;
				}
				if(GUI.Button(GUI_R[9], "", GUI_S[8]))
				{
					animvid.animations = true;
					animVideoNext = true;
				}
			}
			
			// Called after the panel boxes, so its controls draw on top of them.
			reg.SGUI();
		}
		
		if(menu == "info")
		{
			GUI.backgroundColor = GUI_C[1];
			GUI.Box(GUI_R[1],"", GUI_S[1]);
			GUI.backgroundColor = GUI_C[4];
			
			if(GUI.Button(GUI_R[11], LG_Script.TextString[4], GUI_S[11]))
			{
				if(!animMenuInput)
				{
					animToMenu = true;
				}
			}
			GUI.backgroundColor = GUI_C[5];
			GUI.Box(GUI_R[12],"", GUI_S[12]);
			
			// Style 13 is shared and recoloured again below, so the colour must be reset here each
			// frame. Its alpha follows style 25.
			GUI_S[13].normal.textColor = new Color(254/255f, 254/255f, 107/255f, GUI_S[25].normal.textColor.a);
			GUI.Box(GUI_R[13], "Adam \"Pixel\" Nowak", GUI_S[13]);
			
			GUI.Box(GUI_R[22], "adam.nowak@mail.example", GUI_S[22]);
			
			if(GUI.Button(GUI_R[25], LG_Script.TextString[9], GUI_S[25]))
			{
				// Only values 0 and 1 open a page; any other value makes the click do nothing.
				if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 0)
				{
					Application.OpenURL("http://studio-site.example/tt/pl/#download");
				}
				else if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 1)
				{
					Application.OpenURL("http://studio-site.example/tt/en/#download");
				}
			}
			
			// The second button sits 54 reference units below the first, converted with the same
			// height ratio Start used.
			if(GUI.Button(new Rect(GUI_R[25].x, GUI_R[25].y + 54 * PlayerPrefs.GetFloat("Screen.h")/480, GUI_R[25].width, GUI_R[25].height), LG_Script.TextString[10], GUI_S[25]))
			{
				if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 0)
				{
					Application.OpenURL("http://studio-site.example/tt/pl");
				}
				else if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 1)
				{
					Application.OpenURL("http://studio-site.example/tt/en");
				}
			}
			
			if(GUI.Button(GUI_R[28], "", GUI_S[28]))
			{
				Application.OpenURL("http://twitter.com/SampleDeveloper");
			}
			// The icon buttons reuse rect 28, shifted right by 39 and 79 reference units.
			if(GUI.Button(new Rect(GUI_R[28].x + 39 * PlayerPrefs.GetFloat("Screen.w")/854, GUI_R[28].y, GUI_R[28].width, GUI_R[28].height), "", GUI_S[28]))
			{
				Application.OpenURL("http://facebook.com/SampleGamePage");
			}
			if(GUI.Button(new Rect(GUI_R[28].x + 79 * PlayerPrefs.GetFloat("Screen.w")/854, GUI_R[28].y, GUI_R[28].width, GUI_R[28].height), "", GUI_S[28]))
			{
				Application.OpenURL("http://youtube.com/SampleDeveloper");
			}
			
			GUI_S[13].normal.textColor = new Color(56/255f, 159/255f, 197/255f, GUI_S[25].normal.textColor.a);
			GUI.Box(new Rect(GUI_R[13].x, GUI_R[13].y + 105 * PlayerPrefs.GetFloat("Screen.h")/480, GUI_R[13].width, GUI_R[13].height), "Piotr Lis", GUI_S[13]);
			
			GUI.Box(new Rect(GUI_R[22].x, GUI_R[22].y + 105 * PlayerPrefs.GetFloat("Screen.h")/480, GUI_R[22].width, GUI_R[22].height), "piotr.lis@mail.example", GUI_S[22]);
		}
	}
	
	/// <summary>
	/// Draws the info and new-game contents in a single pass, using the same buttons and flag logic
	/// as OnGUI, before the first regular frame.
	/// </summary>
	void StartGUI()
	{
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1],"", GUI_S[1]);
		GUI.backgroundColor = GUI_C[4];
			
			if(GUI.Button(GUI_R[11], LG_Script.TextString[4], GUI_S[11]))
			{
				if(!animMenuInput)
				{
					animToMenu = true;
				}
			}
		GUI.backgroundColor = GUI_C[5];
		GUI.Box(GUI_R[12],"", GUI_S[12]);
			GUI.Box(GUI_R[13], "Adam Nowak", GUI_S[13]);
			GUI.Box(GUI_R[25], "Pixel", GUI_S[25]);
		
		GUI.backgroundColor = GUI_C[5];
		GUI.Box(GUI_R[20],"", GUI_S[20]);
			GUI.Box(GUI_R[21], "Piotr Lis", GUI_S[13]);
			GUI.Box(GUI_R[24], "Sample Studio", GUI_S[24]);
			
			GUI.Box(GUI_R[22], LG_Script.TextString[2], GUI_S[22]);
			GUI.Box(GUI_R[23], LG_Script.TextString[3], GUI_S[22]);

			GUI.backgroundColor = GUI_C[2];
			GUI.Box(GUI_R[9] ,"", GUI_S[9]);
			GUI.backgroundColor = new Color32(255,255,255,255);
			GUI.Box(GUI_R[14] ,"", GUI_S[14]);
			GUI.backgroundColor = GUI_C[6];
			GUI.Box(GUI_R[15] ,"", GUI_S[15]);
			GUI.backgroundColor = GUI_C[7];
			GUI.Box(GUI_R[16] ,"", GUI_S[16]);
			
			GUI.Box(GUI_R[17], "" + T1, GUI_S[17]);
			GUI.Box(GUI_R[18], "" + T2, GUI_S[18]);
			if(!animvid.animations)
			{
				if(GUI.Button(GUI_R[19], "", GUI_S[19]))
				{
					animvid.animations = true;
					animVideoNext = true;
				}
				if(GUI.Button(GUI_R[9], "", GUI_S[8]))
				{
					animvid.animations = true;
					animVideoNext = true;
				}
			}
			
			reg.SGUI();
	}
}
