/*
 * Drives one of three frame-by-frame GUI transitions, chosen by the kariera, vlogi and gry flags,
 * on state held in the script and scriptG components. While its stage counter is 0, a branch sets
 * header texts and fades scriptG entries. On every frame it also fades several GUI_C and GUI_S
 * text colours and slides one GUI_R rectangle left by a growing offset. When that offset reaches
 * Liczba_100_W, the branch pins the faded alphas to 0 and clears its flag, and in the same frame
 * it sets AnimOn on scriptK, guiFilm or guiGra. The vlogi branch also refreshes guiFilm's labels
 * from the opacity of MaskGUI entries. All three branches share przesunPrzycisk, raz and index.
 */
using UnityEngine;

public class AnimDrzewko : MonoBehaviour {

	public bool kariera;
	public bool vlogi;
	public bool gry;

	public GUIUpBelka script;
	public GUIBack scriptG;
	public GUIKariera scriptK;
	
	public GUIVideo guiVideo;
	public GUIFilm guiFilm;
	public GUIGra guiGra;

	public float przesun;
	/// <summary>
	/// Slide offset in Rect x units. Each frame it grows by ten times itself per second and is
	/// capped at Liczba_100_W. This code never lowers it again, so a later run starts from the cap.
	/// </summary>
	public float przesunPrzycisk;
	public float przesun2;
	public float przesun3;

	/// <summary>
	/// Stage counters. 0 runs the setup block plus the animation, and 1 runs only the animation.
	/// Any other value does nothing while the flag stays set. This code only ever sets them back to
	/// 0.
	/// </summary>
	public int etapKariera;
	public int etapFilm;
	public int etapGry;

	private bool samouczekOFF;

	/// <summary>
	/// Set to 0 on stage-0 frames, 2 when the slide finishes and 1 right after the handoff, so the
	/// value 2 never outlasts the frame that sets it.
	/// </summary>
	private int raz;
	/// <summary>
	/// Scratch index reused by the alpha-zeroing statements.
	/// </summary>
	private int index;

	private GameObject LG;
	public Languages LG_Script;

	public float Liczba_100_W;
	
	// Use this for initialization
	void Start () {
		// GameObject.Find returns null when no object named Languages exists, so Start needs one
		// in the scene or GetComponent throws.
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();

		// Scales 100 by the stored screen width relative to 854: a Screen.w of 1708 gives 200 and
		// 427 gives 50. A missing key reads as 0, which makes the threshold 0, so every branch
		// finishes on its first frame.
		Liczba_100_W = 100.0f * PlayerPrefs.GetFloat ("Screen.w") / 854;
	}
	

	void Update () {
	
		if(kariera == true)
		{
			// Stage-0 setup repeats every frame the stage stays 0. That is what keeps the scriptG
			// fade running alongside the slide.
			if(etapKariera == 0)
			{
				if(raz != 0)
				{
					raz = 0;
				}

				guiVideo.Off = true;

				// Alpha drops by 4 per second, so a fully opaque colour reaches 0 in 0.25 s. Color
				// subtraction does not clamp, so it can go below 0 until the finishing step pins
				// it.
				scriptG.GUI_C[6]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 

				scriptG.GUI_S[11].normal.textColor -= new Color (0, 0, 0, 4 * Time.deltaTime);

				script.CenterName = script.LG_Script.TextString[4];
				script.ToName = script.LG_Script.TextString[8];
				script.LastName = "";
				
				script.AnimUpText = true;
			}
			
			// Entries 6, 7 and 8 fade at 4 per second. Entries 3 and 4, colour and text, fade at 3
			// per second, about 0.33 s from full. Entry 2, the index of the rectangle being slid,
			// is left as is.
			if(etapKariera == 1|| etapKariera == 0)
			{
				script.GUI_C[6]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				script.GUI_C[7]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				script.GUI_C[8]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 

				script.GUI_C[3]  -= new Color (0, 0, 0, 3 * Time.deltaTime); 

				script.GUI_S[3].normal.textColor -= new Color (0, 0, 0, 3 * Time.deltaTime);

				script.GUI_C[4]  -= new Color (0, 0, 0, 3 * Time.deltaTime); 

				script.GUI_S[4].normal.textColor -= new Color (0, 0, 0, 3 * Time.deltaTime);

				// Growth is proportional to the offset. At 60 fps each frame multiplies it by
				// about 1.167, so starting from 1 it passes 100 in about 30 frames, half a second.
				// A starting value of 0 never grows. The rectangle's x drops by the current offset
				// every frame, so the distance moved accumulates.
				przesunPrzycisk += (przesunPrzycisk * 10) * Time.deltaTime;
				script.GUI_R[2] = new Rect (script.GUI_R[2].x - przesunPrzycisk, script.GUI_R[2].y , script.GUI_R[2].width, script.GUI_R[2].height);

				// On the frame the cap is reached, the rectangle moves left a second time by the
				// capped offset, on top of the shift just applied.
				if(przesunPrzycisk >= Liczba_100_W)
				{
					przesunPrzycisk = Liczba_100_W;
					script.GUI_R[2] = new Rect (script.GUI_R[2].x - przesunPrzycisk, script.GUI_R[2].y , script.GUI_R[2].width, script.GUI_R[2].height);

					// Fading only approaches 0 through repeated subtraction, so the alphas are set
					// to exactly 0 here, whatever the frame timing left.
					index = 3;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 4;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					
					index = 6;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 7;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 8;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					


					index = 3;
					script.GUI_S[index].normal.textColor = new Color (script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					index = 4;
					script.GUI_S[index].normal.textColor = new Color (script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					

					// Clearing the flag stops this branch from the next frame on. Raz 2 lets the
					// handoff below run once in this same frame, and stage 0 readies the next run.
					raz = 2;
					etapKariera = 0;
					kariera = false;
				}


				// Reached only on the finishing frame, since raz becomes 2 just above and 1 at the
				// end of this block.
				if(raz == 2)
				{
					scriptG.GUI_C[6] = new Color (scriptG.GUI_C[6].r, scriptG.GUI_C[6].g, scriptG.GUI_C[6].b , 0f);

					scriptG.GUI_S[11].normal.textColor = new Color (scriptG.GUI_S[11].normal.textColor.r, 
					                                                scriptG.GUI_S[11].normal.textColor.g, 
					                                                scriptG.GUI_S[11].normal.textColor.b, 0);

					// The finished kariera transition hands over to scriptK.
					scriptK.AnimOn = true;
					
					raz = 1;
				}
			}
		}

		if(vlogi == true)
		{
			// Each label takes TextString[38] when its IndexExp_Filmy entry has alpha exactly 1,
			// and TextString[41] otherwise. Entries 1 and 9 feed vlogi, 2 and 8 feed tagi, and 3,
			// 5 and 7 feed sport. All of these are rewritten on every stage-0 frame.
			if(etapFilm == 0)
			{
				if(scriptK.MaskGUI.IndexExp_Filmy[1].IndexColor.a == 1)
				{
					// With an opaque entry, a label already holding TextString[48] keeps it; any
					// other value is replaced by [38].
					if(guiFilm.vlogi.czynnosc2 != LG_Script.TextString[48])
					{
						guiFilm.vlogi.czynnosc2 = LG_Script.TextString[38];
					}

				}
				else
				{
					guiFilm.vlogi.czynnosc2 = LG_Script.TextString[41];
				}

				if(scriptK.MaskGUI.IndexExp_Filmy[9].IndexColor.a == 1)
				{
					guiFilm.vlogi.czynnosc3 = LG_Script.TextString[38];

				}
				else
				{
					guiFilm.vlogi.czynnosc3 = LG_Script.TextString[41];
				}






				if(scriptK.MaskGUI.IndexExp_Filmy[2].IndexColor.a == 1)
				{

					// With entry 2 opaque, the label also depends on the Proponowane_NagrajTag
					// list: a non-empty list gives [38] and an empty one gives [266].
					if(guiFilm.tagi.Proponowane_NagrajTag.Count > 0)
					{
						guiFilm.tagi.czynnosc1 = LG_Script.TextString[38];
					}
					else
					{
						guiFilm.tagi.czynnosc1 = LG_Script.TextString[266];
					}
				}
				else
				{
					guiFilm.tagi.czynnosc1 = LG_Script.TextString[41];
				}
				
				
				if(scriptK.MaskGUI.IndexExp_Filmy[8].IndexColor.a == 1)
				{
					guiFilm.tagi.czynnosc2 = LG_Script.TextString[38];
					
				}
				else
				{
					guiFilm.tagi.czynnosc2 = LG_Script.TextString[41];
				}
				







				if(scriptK.MaskGUI.IndexExp_Filmy[3].IndexColor.a == 1)
				{
					guiFilm.sport.czynnosc1 = LG_Script.TextString[38];
				}
				else
				{
					guiFilm.sport.czynnosc1 = LG_Script.TextString[41];
				}
				
				if(scriptK.MaskGUI.IndexExp_Filmy[5].IndexColor.a == 1)
				{
					guiFilm.sport.czynnosc2 = LG_Script.TextString[38];
				}
				else
				{
					guiFilm.sport.czynnosc2 = LG_Script.TextString[41];
				}
				
				
				if(scriptK.MaskGUI.IndexExp_Filmy[7].IndexColor.a == 1)
				{
					guiFilm.sport.czynnosc3 = LG_Script.TextString[38];
				}
				else
				{
					guiFilm.sport.czynnosc3 = LG_Script.TextString[41];
				}
				


				// Raised every stage-0 frame, after all seven labels above have been written.
				guiFilm.vlogi.sprawdz = true;
				guiFilm.tagi.sprawdz = true;
				guiFilm.sport.sprawdz = true;

				if(raz != 0)
				{
					raz = 0;
				}
				
				guiVideo.Off = true;

				scriptG.GUI_C[6]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				
				scriptG.GUI_S[11].normal.textColor -= new Color (0, 0, 0, 4 * Time.deltaTime);

				script.CenterName = script.LG_Script.TextString[4];
				script.ToName = script.LG_Script.TextString[7];
				script.LastName = "";

				script.AnimUpText = true;
			}
			
			// Same fade and slide as the kariera branch, except that entries 2 and 4 fade and
			// GUI_R[3] slides, leaving entry 3 unfaded.
			if(etapFilm == 1 || etapFilm == 0)
			{
				script.GUI_C[6]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				script.GUI_C[7]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				script.GUI_C[8]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
			
				script.GUI_C[2]  -= new Color (0, 0, 0, 3 * Time.deltaTime); 
				
				script.GUI_S[2].normal.textColor -= new Color (0, 0, 0, 3 * Time.deltaTime);
				
				script.GUI_C[4]  -= new Color (0, 0, 0, 3 * Time.deltaTime); 
				
				script.GUI_S[4].normal.textColor -= new Color (0, 0, 0, 3 * Time.deltaTime);
				
				// Shares przesunPrzycisk with the other branches, so it starts from whatever value
				// the last finished run left behind.
				przesunPrzycisk += (przesunPrzycisk * 10) * Time.deltaTime;
				script.GUI_R[3] = new Rect (script.GUI_R[3].x - przesunPrzycisk, script.GUI_R[3].y , script.GUI_R[3].width, script.GUI_R[3].height);
				
				if(przesunPrzycisk >= Liczba_100_W)
				{
					przesunPrzycisk = Liczba_100_W;
					script.GUI_R[3] = new Rect (script.GUI_R[3].x - przesunPrzycisk, script.GUI_R[3].y , script.GUI_R[3].width, script.GUI_R[3].height);

					index = 2;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 4;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					
					index = 6;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 7;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 8;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					
					
					
					index = 2;
					script.GUI_S[index].normal.textColor = new Color (script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					index = 4;
					script.GUI_S[index].normal.textColor = new Color (script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					
					
					// Same finishing sequence as kariera: pin alphas, clear the flag and hand off
					// within this frame.
					raz = 2;
					etapFilm = 0;
					vlogi = false;
				}
				
				
				if(raz == 2)
				{
					scriptG.GUI_C[6] = new Color (scriptG.GUI_C[6].r, scriptG.GUI_C[6].g, scriptG.GUI_C[6].b , 0f);
					
					scriptG.GUI_S[11].normal.textColor = new Color (scriptG.GUI_S[11].normal.textColor.r, 
					                                                scriptG.GUI_S[11].normal.textColor.g, 
					                                                scriptG.GUI_S[11].normal.textColor.b, 0);
					
					// The finished vlogi transition hands over to guiFilm instead of scriptK.
					guiFilm.AnimOn = true;
					
					raz = 1;
				}
			}
		}

		// Checked after the other two flags in the same Update, so if several flags are set, each
		// branch advances the shared offset within one frame.
		if(gry == true)
		{
			if(etapGry == 0)
			{
				if(raz != 0)
				{
					raz = 0;
				}

				
				guiVideo.Off = true;
				
				scriptG.GUI_C[6]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				
				scriptG.GUI_S[11].normal.textColor -= new Color (0, 0, 0, 4 * Time.deltaTime);

				script.CenterName = script.LG_Script.TextString[4];
				// Same setup as the other branches, with TextString[6] as the second header name.
				script.ToName = script.LG_Script.TextString[6];
				script.LastName = "";
				
				script.AnimUpText = true;
			}
			
			// Entries 2 and 3 fade and GUI_R[4] slides, leaving entry 4 unfaded. Otherwise it
			// matches the other two branches.
			if(etapGry == 1|| etapGry == 0)
			{
				script.GUI_C[6]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				script.GUI_C[7]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				script.GUI_C[8]  -= new Color (0, 0, 0, 4 * Time.deltaTime); 
				
				script.GUI_C[3]  -= new Color (0, 0, 0, 3 * Time.deltaTime); 
				
				script.GUI_S[3].normal.textColor -= new Color (0, 0, 0, 3 * Time.deltaTime);
				
				script.GUI_C[2]  -= new Color (0, 0, 0, 3 * Time.deltaTime); 
				
				script.GUI_S[2].normal.textColor -= new Color (0, 0, 0, 3 * Time.deltaTime);
				
				przesunPrzycisk += (przesunPrzycisk * 10) * Time.deltaTime;
				script.GUI_R[4] = new Rect (script.GUI_R[4].x - przesunPrzycisk, script.GUI_R[4].y , script.GUI_R[4].width, script.GUI_R[4].height);
				
				if(przesunPrzycisk >= Liczba_100_W)
				{
					przesunPrzycisk = Liczba_100_W;
					script.GUI_R[4] = new Rect (script.GUI_R[4].x - przesunPrzycisk, script.GUI_R[4].y , script.GUI_R[4].width, script.GUI_R[4].height);
					
					index = 3;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 2;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					
					index = 6;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 7;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 8;
					script.GUI_C[index] = new Color (script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					
					
					
					index = 3;
					script.GUI_S[index].normal.textColor = new Color (script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					index = 2;
					script.GUI_S[index].normal.textColor = new Color (script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					
					
					raz = 2;
					etapGry = 0;
					gry = false;
				}
				
				
				if(raz == 2)
				{
					scriptG.GUI_C[6] = new Color (scriptG.GUI_C[6].r, scriptG.GUI_C[6].g, scriptG.GUI_C[6].b , 0f);
					
					scriptG.GUI_S[11].normal.textColor = new Color (scriptG.GUI_S[11].normal.textColor.r, 
					                                                scriptG.GUI_S[11].normal.textColor.g, 
					                                                scriptG.GUI_S[11].normal.textColor.b, 0);
					
					// The finished gry transition hands over to guiGra.
					guiGra.AnimOn = true;
					
					raz = 1;
				}
			}
		}
	}
}
