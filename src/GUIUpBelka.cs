/*
 * Draws and animates a top bar for Unity's immediate-mode GUI: a background box, a city panel with
 * a rotated label, three tab buttons, three bar buttons and a notification badge. Start converts
 * rects, font sizes and content offsets authored for an 854×480 reference to the screen size
 * stored in PlayerPrefs, and copies the scaled rects into GUI_RS as rest positions. Update runs
 * flag-driven animations: Off fades and On snaps the alphas of colors 6–8, and AnimUpText slides
 * and recolors the name labels at indices 10–12. Public SGUI reads flags on the linked components
 * to decide what to draw and which of their flags to set on clicks. Start must run before SGUI,
 * because LG_Script and the scaled lists are set there.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIUpBelka : MonoBehaviour {
    //GameObject
	public GUIBack      guiBack;
	public Miasto       miasto;
	public Odpoczynek   odpoczynek;
    public GUIVideo     guiVideo;
    public CentrumPowiadomien centrumPowiadomien;
	public AnimDrzewko  Anim;

	//GUI
    public List<Rect>       GUI_R;
    /// <summary>
    /// Start appends to this list, so it must start empty for entry i to match GUI_R[i].
    /// </summary>
    public List<Rect>       GUI_RS;
	public List<GUIStyle>   GUI_S;
	/// <summary>
	/// Original font sizes, appended in Start in GUI_S order; the same emptiness rule holds for
	/// GUI_SA.
	/// </summary>
	public List<int>        GUI_S_Size;
	public List<Vector2>    GUI_SA;
	/// <summary>
	/// Alphas of entries 6–8 are animated by AnimOnOff, and SGUI also uses them to decide whether
	/// those buttons are drawn and accept clicks.
	/// </summary>
	public List<Color>      GUI_C;
    
    //zmienne
    public int karieraH = 0;
    /// <summary>
    /// Row multipliers for the tab buttons; each step moves a button down by skala60 pixels.
    /// </summary>
    public int VlogiH = 0;
    public int GryH = 0;
    public bool buyVlog = false;
    public bool buyGry = false;

    /// <summary>
    /// Scratch rects used only by the conversion loop in Start.
    /// </summary>
    public Rect         wartosc;
    public Rect         wynik;
    public float        Pitagoras;
    public float        textScale; 
    
    public float dziesiec;
    

    /// <summary>
    /// One-shot requests: AnimOnOff clears each once its animation is done.
    /// </summary>
    public bool On,Off;
    

    GameObject LG;
    public Languages  LG_Script;
    public float skala60;
    /// <summary>
    /// Slide distances in pixels; at a screen width of 1708 these are 740, 600 and 300.
    /// </summary>
    public float Liczba_370_W;
    public float Liczba_300_W;
    public float Liczba_150_W;
    public float test;
    public string  CenterName;
    public string  ToName;
    public string  LastName;
    /// <summary>
    /// Set true to start the name-label slide; AnimTextUp clears it and the stage fields when a run
    /// ends.
    /// </summary>
    public bool    AnimUpText = false;
    public int     etapAnimUp = 0;
    public int     rozdajAnimUp = 0;
    /// <summary>
    /// Distance still left to slide. A value of 1 or less ends a run on its first frame, and each
    /// finished run resets it to Liczba_370_W.
    /// </summary>
    public float   przesun = 0;
    public float   przesunPrzycisk = 0;

    void Start() {
        // GameObject.Find returns null when no object has this name, so the scene must contain one
        // or the next line throws.
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();
        Liczba_370_W = 370 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_300_W = 300 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_150_W = 150 * PlayerPrefs.GetFloat("Screen.w") / 854;

        //Text scale create
        for (int i = 0; i < GUI_S.Count; i++)
            GUI_S_Size.Add(GUI_S[i].fontSize);

		//Text skew pos create
		for (int i = 0; i < GUI_S.Count; i++) GUI_SA.Add(GUI_S[i].contentOffset);

        // Screen diagonal in pixels; for an 854×480 screen it is about 979.65.
        Pitagoras = Mathf.Sqrt((PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w")) + (PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h")));

		// Example: a reference x of 427 gives wynik.x = 2, so on a 1708-wide screen x becomes 854.
		// A reference value of 0 divides to infinity and comes back as 0.
		for (var i = 0; i < GUI_R.Count; i++)
		{
			wynik.x = (854) / GUI_R [i].x;
            wynik.y = (480) / GUI_R [i].y;
            wynik.width  = (854) / GUI_R [i].width;
            wynik.height = (480) / GUI_R [i].height;
			wartosc.x = (PlayerPrefs.GetFloat("Screen.w")) / wynik.x;
			wartosc.y = (PlayerPrefs.GetFloat("Screen.h")) / wynik.y;
            wartosc.width  = (PlayerPrefs.GetFloat("Screen.w")) / wynik.width;
            wartosc.height = (PlayerPrefs.GetFloat("Screen.h")) / wynik.height;
			GUI_R[i] = wartosc;
			// The PlayerPrefs offset is added after scaling, so it is in pixels, not reference
			// units.
			GUI_R [i] = new Rect(GUI_R [i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R [i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R [i].width, GUI_R [i].height);
		}


		//Text Scale
		for (var i = 0; i < GUI_S.Count; i++)
		{
            // The divisor is the 854×480 diagonal, so fonts keep their size on the reference
            // screen and grow with the diagonal elsewhere.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
			GUI_S [i].fontSize = (int)textScale;
		}


        //Slide Menu default create
        for (int i = 0; i < GUI_R.Count; i++)
            GUI_RS.Add(GUI_R[i]);

		//Text skew pos 
		for (var i = 0; i < GUI_S.Count; i++) 
		{
			// Offsets scale per axis, unlike fonts, which scale with the diagonal.
			GUI_S [i].contentOffset = new Vector2 (GUI_SA [i].x * PlayerPrefs.GetFloat ("Screen.w") / 854, GUI_SA [i].y * PlayerPrefs.GetFloat ("Screen.h") / 480);
		}
        dziesiec = 13.34f * PlayerPrefs.GetFloat("Screen.h") / 480;
        skala60 = 60 * PlayerPrefs.GetFloat("Screen.w") / 854;

        // Starting label texts come from fixed positions in the language table.
        CenterName = LG_Script.TextString[4];
        ToName     = LG_Script.TextString[8];
    }


	void Update()
	{
		// Off is checked before On. If both are set in the same frame, the snap to 1 wins, but Off
		// stays set and the fade resumes on the next frame.
		if(Off == true){AnimOnOff(0);}
		if(On == true){AnimOnOff(1);}

        if(AnimUpText){AnimTextUp();}
    }

    void AnimTextUp()
    {
        // Stage 0 picks a variant. With both names non-empty, an empty LastName slides label 10
        // and any other value, null included, slides label 11. If either name is empty the stage
        // stays 0 and is retried every frame.
        if(etapAnimUp == 0)
        {
            if(CenterName != "" && ToName != "" && LastName == ""){rozdajAnimUp = 1; etapAnimUp = 1;}
            if(CenterName != "" && ToName != "" && LastName != ""){rozdajAnimUp = 2;  etapAnimUp = 1;}
        }
        else if(etapAnimUp == 1)
        {
            if(rozdajAnimUp == 1)
            {
                // Raises the badge color's alpha at 4 per second while the slide runs.
                GUI_C[9] += new Color(0,0,0, 4 * Time.deltaTime);

                // Exponential decay: at 60 fps przesun shrinks about 13% per frame, so it never
                // reaches 0 by itself. From 740 it takes about 46 frames to fall below 1. A frame
                // of 0.125 s or longer overshoots, and the clamp catches that.
                przesun -= przesun * 8 * Time.deltaTime;
                if(przesun <= 0){przesun = 0;}

                // The label starts at its rest x when przesun equals Liczba_370_W and ends that
                // many pixels to the left.
                GUI_R[10] = new Rect(GUI_RS[10].x - (Liczba_370_W - przesun), GUI_R[10].y, GUI_R[10].width, GUI_R[10].height);

                // Once the label has moved 70 reference units, label 10's RGB fades and label 11's
                // alpha rises.
                if(przesun <= Liczba_300_W){GUI_S[10].normal.textColor -= new Color((25/255f)*Time.deltaTime, (249/255f)*Time.deltaTime, (275/255f)*Time.deltaTime, 0); GUI_S[11].normal.textColor += new Color(0,0,0, 6  * Time.deltaTime);}

                if(przesun <= 1)
                {
                    // The end state is set exactly so the per-frame deltas leave no drift.
                    GUI_S[10].normal.textColor = new Color(0xEE/255f, 0x54/255f, 0x43/255f, 1);

                    GUI_S[11].normal.textColor = new Color(GUI_S[11].normal.textColor.r, GUI_S[11].normal.textColor.g, GUI_S[11].normal.textColor.b, 1);

                    // Resetting all four fields lets the next AnimUpText start cleanly at stage 0.
                    etapAnimUp = 0;
                    rozdajAnimUp = 0;
                    przesun = Liczba_370_W;
                    AnimUpText = false;
                }
            }
            else if(rozdajAnimUp == 2)
            {
                GUI_C[9] += new Color(0,0,0, 4 * Time.deltaTime);

                przesun -= przesun * 8 * Time.deltaTime;
                if(przesun <= 0){przesun = 0;}

                // Same slide as variant 1, but on label 11 and anchored to its own rest x.
                GUI_R[11] = new Rect(GUI_RS[11].x - (Liczba_370_W - przesun), GUI_R[11].y, GUI_R[11].width, GUI_R[11].height);
                
                if(przesun <= Liczba_300_W)
                {
                    GUI_S[10].normal.textColor -= new Color(0,0,0,         4 * Time.deltaTime);
                    GUI_S[11].normal.textColor -= new Color((25/255f)*Time.deltaTime, (249/255f)*Time.deltaTime, (275/255f)*Time.deltaTime, 0);
                    // ToName is swapped only when LastName matches table entry 11 and fewer than
                    // 150 reference units are left.
                    if(LastName == LG_Script.TextString[11] &&  przesun <= Liczba_150_W){ToName = LG_Script.TextString[10];}
                    GUI_S[12].normal.textColor += new Color(0,0,0, 6  * Time.deltaTime);
                }

                if(przesun <= 1)
                {
                    GUI_S[11].normal.textColor = new Color(0xEE/255f, 0x54/255f, 0x43/255f, 1);
                
                    GUI_S[12].normal.textColor = new Color(GUI_S[12].normal.textColor.r, GUI_S[12].normal.textColor.g, GUI_S[12].normal.textColor.b, 1);
                
                    etapAnimUp = 0;
                    rozdajAnimUp = 0;
                    przesun = Liczba_370_W;
                    AnimUpText = false;
                }
            }
        }
    }

    /// <summary>
    /// id 0 fades colors 6–8 at 4 alpha per second, about 0.25 s from full; id 1 sets them opaque
    /// at once.
    /// </summary>
    void AnimOnOff(int id)
    {
        if(id == 0)
        {
             GUI_C[6] -= new Color(0, 0, 0, 4 * Time.deltaTime);
             GUI_C[7] -= new Color(0, 0, 0, 4 * Time.deltaTime);
             GUI_C[8] -= new Color(0, 0, 0, 4 * Time.deltaTime);

            // Only color 8 ends the fade, so 6 and 7 are forced to exactly 0 here even if they
            // went below it.
            if(GUI_C[8].a <= 0)
            {
                GUI_C[6] = new Color(GUI_C[6].r,GUI_C[6].g,GUI_C[6].b, 0);
                GUI_C[7] = new Color(GUI_C[7].r,GUI_C[7].g,GUI_C[7].b, 0);
                GUI_C[8] = new Color(GUI_C[8].r,GUI_C[8].g,GUI_C[8].b, 0);
        
                Off = false;
            }
        }
        else if(id == 1)
        {
            GUI_C[6] = new Color(GUI_C[6].r,GUI_C[6].g,GUI_C[6].b, 1);
            GUI_C[7] = new Color(GUI_C[7].r,GUI_C[7].g,GUI_C[7].b, 1);
            GUI_C[8] = new Color(GUI_C[8].r,GUI_C[8].g,GUI_C[8].b, 1);   
            On = false;
        }
    }


	/// <summary>
	/// GUI calls are only valid during an OnGUI pass. Boxes are drawn in call order, so later ones
	/// cover earlier ones.
	/// </summary>
	public void SGUI ()
	{
        if(!guiBack.Odpoczynek)
        {
		    GUI.backgroundColor = GUI_C[0];
		    GUI.Box (GUI_R [0], string.Empty, GUI_S [0]);
        }

		if (guiBack.Miasto == true)
		{
			GUI.backgroundColor = GUI_C[1];
		    GUI.Box (GUI_R [1], LG_Script.TextString[5], GUI_S [1]);

            GUI.backgroundColor = GUI_C[10];
            // The matrix is restored after the rotated box so later drawing is not rotated.
            Matrix4x4 matrixBackup = GUI.matrix;
            // Rotates -90 degrees around the centre of rect 14.
            GUIUtility.RotateAroundPivot(-90.0f, new Vector2(GUI_R [14].x + GUI_R [14].width/2, GUI_R [14].y + GUI_R [14].height/2) );
		    GUI.Box (GUI_R [14], string.Empty, GUI_S [14]);
            GUI.matrix = matrixBackup;

		    // A second box with a transparent background draws the text unrotated on top of the
		    // rotated box.
		    GUI.backgroundColor = new Color (0, 0, 0, 0);
		    GUI.Box (GUI_R [14], LG_Script.TextString[16], GUI_S [14]);    
		}

		if (guiBack.Miasto == false && guiBack.Odpoczynek == false)
        {
			GUI.backgroundColor = GUI_C[1];
		    GUI.Box (GUI_R [10], CenterName, GUI_S [10]);
		
			GUI.backgroundColor = GUI_C[1];
		    GUI.Box (GUI_R [11], ToName, GUI_S [11]);

            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[12], LastName, GUI_S[12]);
            
            GUI.backgroundColor = GUI_C[9];
            GUI.Box(GUI_R[13], LastName, GUI_S[13]);
        }

		if(guiBack.Miasto == false && guiBack.Odpoczynek == false)
        {
           	// A tab is drawn and clickable only while its text alpha is above 0.
           	if(GUI_S[4].normal.textColor.a > 0)
            {
                // Example: GryH = 2 on an 854-wide screen shifts the button down 120 px.
                float gH = skala60 * GryH;

		        GUI.backgroundColor = GUI_C[4];
		        // The click is tested first, so the button always draws and takes the click; the
		        // animation starts only if none of the three is running.
		        if(GUI.Button(new Rect(GUI_R [4].x, GUI_R [4].y + gH, GUI_R [4].width, GUI_R [4].height), LG_Script.TextString[6], GUI_S [4]) && Anim.gry == false && Anim.vlogi == false && Anim.kariera == false){Anim.gry = true;}
            }

            if(GUI_S[3].normal.textColor.a > 0)
            {
                float vH = skala60 * VlogiH;

		        GUI.backgroundColor = GUI_C[3];
		        if(GUI.Button(new Rect(GUI_R [3].x, GUI_R [3].y + vH, GUI_R [3].width, GUI_R [3].height), LG_Script.TextString[7], GUI_S [3]) && Anim.gry == false && Anim.vlogi == false && Anim.kariera == false){Anim.vlogi = true;}
            }

            if(GUI_S[2].normal.textColor.a > 0)
            {
                float kH =  skala60 * karieraH;

		        GUI.backgroundColor = GUI_C[2];
		        if(GUI.Button(new Rect(GUI_R [2].x, GUI_R [2].y + kH, GUI_R [2].width, GUI_R [2].height), LG_Script.TextString[8], GUI_S [2]) && Anim.gry == false && Anim.vlogi == false && Anim.kariera == false){Anim.kariera = true;}
            }

            //UP Belka
            if(GUI_C[6].a > 0)
            {
                GUI.backgroundColor = GUI_C[6];
                if(GUI.Button(GUI_R[6], string.Empty, GUI_S[6]))
                {
                    // Accepts the click only when the bar is fully opaque and the notification
                    // list offset is at or below -479 height-scaled units.
                    if(GUI_C[6].a >= 1 && centrumPowiadomien.przesunListWiadomosc <= -479 * PlayerPrefs.GetFloat("Screen.h") / 480)
                    {
                        // While CP is set, the click starts the notification animation instead.
                        if(!centrumPowiadomien.CP)
                        {
                            if(!odpoczynek.ToBiuro)
                            {
			                    // Goes to Odpoczynek only when no videos are queued.
			                    if(GUI_C[6].a >= 1 && guiVideo.VideoList.Count == 0)
                     			{
				                    odpoczynek.ToOdpoczynek = true;
			                    }
                            }

			                // With videos queued, shows message 9. If a message is already
			                // animating, it restarts by resetting its timer, hiding text 13 and
			                // moving the text back.
			                if(guiVideo.VideoList.Count != 0)
                     		{
				                if(!guiBack.AnimKomunikat)
                                {
                                    guiBack.KomunikatText = LG_Script.TextString[9];
                                    guiBack.AnimKomunikat = true;
                                }
                                else
                                {
                                    guiBack.KomunikatText = LG_Script.TextString[9];
                                    guiBack.time = 0.01f;
                                    guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                                    guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
                                }
			                }
                        }
                        else
                        {
                            centrumPowiadomien.Anim = true;
                        }
                    }
                }
            }

            //Miasto Belka
            if(GUI_C[7].a > 0)
            {
                GUI.backgroundColor = GUI_C[7];
                if(GUI.Button(GUI_R[7], string.Empty, GUI_S[7]))
                {
                     if(GUI_C[7].a >= 1 && centrumPowiadomien.przesunListWiadomosc <= -479 * PlayerPrefs.GetFloat("Screen.h") / 480)
                     {
                        if(!centrumPowiadomien.CP)
                        {
                            if(!miasto.ToBiuro)
                            {
                                // Sets ToCity only when miasto.ToBiuro is false.
                                if(GUI_C[7].a >= 1){miasto.ToCity = true;}
                            }
                        }
                        else
                        {
                            centrumPowiadomien.Anim = true;
                     	}    
                    }    
                }
            }

            if(GUI_C[8].a > 0)
            {
                GUI.backgroundColor = GUI_C[8];
                // Clicks are ignored while the notification animation flag is already set.
                if(GUI.Button(GUI_R[8], string.Empty, GUI_S[8]) && !centrumPowiadomien.Anim)
                {
                    if(GUI_C[8].a >= 1 && centrumPowiadomien.przesunListWiadomosc <= -479 * PlayerPrefs.GetFloat("Screen.h") / 480)
                    {
                        centrumPowiadomien.Anim = true;
                    }
                }
            
                // The badge shows the count only when there are new items; otherwise it draws
                // empty.
                if(centrumPowiadomien.NewList > 0){GUI.Box(GUI_R[9], "" + centrumPowiadomien.NewList, GUI_S[9]);}
                else                              {GUI.Box(GUI_R[9], "", GUI_S[9]);}
            }

            // Swaps the badge texture by whether there are new items; the inequality checks avoid
            // reassigning it every frame.
            if(centrumPowiadomien.NewList > 0 && GUI_S[9].normal.background != GUI_S[9].onHover.background)
            {
                GUI_S[9].normal.background = GUI_S[9].onHover.background;
            }
            else if(centrumPowiadomien.NewList == 0 && GUI_S[9].normal.background != GUI_S[9].onNormal.background)
            {
                GUI_S[9].normal.background = GUI_S[9].onNormal.background;
            }
        }
	}

}
