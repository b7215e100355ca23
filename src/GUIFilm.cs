/*
 * Runs a four-tab menu screen drawn with Unity's immediate-mode GUI, plus a colored progress bar
 * and the rewards for a finished recording. Start converts rects, font sizes and text offsets from
 * an 854x480 design layout to the stored screen size and keeps a copy of the scaled rects. Update
 * then plays the fade-in, runs the swipe handling once all three sub-panels have finished fading
 * in, plays the exit sequence and grows the progress bar. SGUI draws whatever those steps left in
 * the shared rect and color lists, so it must run inside an OnGUI pass. Obliczenia writes
 * experience, coins and subscribers into guiVideo.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class GUIFilm : MonoBehaviour {

public BractwoW Bractwo;
public Vlogi vlogi;
public Tagi tagi;
public Sport sport;

//W lewo: - prawo: +
//W gore: - dol: +
//Szerokość w: - zmniejszenie; + zwiekszenie
//Wysokość h: - zmniejszenie; + zwiekszenie

public List<Rect> GUI_R;
/// <summary>
/// Copies of the GUI_R rects as they stood at the end of Start. The progress bar animation and the
/// exit reset restore or resize rects from these copies.
/// </summary>
public List<Rect> GUI_RS;
/// <summary>
/// Styles are changed in place: Start rescales their font size and content offset, and the
/// animations change their text alpha.
/// </summary>
public List<GUIStyle> GUI_S;
/// <summary>
/// Design-time font sizes taken before Start rescales them, so the scaling always starts from the
/// design value.
/// </summary>
public List<int> GUI_S_Size;
/// <summary>
/// Design-time content offsets, stored in Start for the same reason as GUI_S_Size.
/// </summary>
public List<Vector2> GUI_SA;
/// <summary>
/// Background tints. Their alpha is animated: 0 to 2 fade in with the menu, 3 is the full-cover
/// overlay used by exit, and 5 to 7 color the three bar segments.
/// </summary>
public List<Color> GUI_C;

/// <summary>
/// Interest per category, read as a percentage in Obliczenia. A value of 50 leaves the subscriber
/// gain unchanged, 0 halves it and 100 multiplies it by 1.5.
/// </summary>
public List<float> recordVlogInterest;

/// <summary>
/// Scratch rects used only by the rescaling loop in Start.
/// </summary>
public Rect wartosc;
public Rect wynik;
/// <summary>
/// Screen diagonal in pixels, used to scale font sizes.
/// </summary>
public float Pitagoras;
public float textScale;
//Liczby
private GameObject LG;
/// <summary>
/// Design-space constants turned into screen pixels: each one is its number times Screen.w / 854,
/// and an M in the name marks a negative number. At 1708 px wide, Liczba_M_206_W is -412.
/// </summary>
private Languages LG_Script;
public float Liczba_854_W;
public float Liczba_M_854_W;
public float Liczba_M_4___W;
public float Liczba_M_1704_W;
public float Liczba_M_858_W;
public float Liczba_M_2558_W;
public float Liczba_M_1712_W;
public float Liczba_M_3424_W;
public float Liczba_M_206_W;
public float Liczba_839__W;
public float Liczba_300_W;
public float Liczba_15__W;
//Przesuwanie menu
public bool input;
/// <summary>
/// Pointer position, with y flipped to GUI space, where the current drag began.
/// </summary>
public Vector2 MousePositionStart;
/// <summary>
/// Horizontal drag distance in pixels, positive when the pointer moves left.
/// </summary>
public float przesunMouse;
/// <summary>
/// Target offset of the red tab indicator, in pixels, from the slot of the current tab.
/// </summary>
public float przesunRedBlock;
/// <summary>
/// Eased offset that is actually drawn. It is smoothed toward przesunRedBlock every frame.
/// </summary>
public float przesunRedBlockDelay;
/// <summary>
/// Selected tab, 0 to 3.
/// </summary>
public int menuID;
/// <summary>
/// Seconds the current press has lasted. Only a release within 1 second can change tabs.
/// </summary>
public float timeInput;
//Animacje
public bool AnimPasek;
/// <summary>
/// Set while the fade-in runs. GUIAnimOn clears it.
/// </summary>
public bool AnimOn;
/// <summary>
/// Set by the close button. exit() clears it when the sequence ends.
/// </summary>
public bool exiT;
/// <summary>
/// Seconds shown for the recording, editing and publishing segments of the bar. The segments and
/// their labels are sized in proportion to these.
/// </summary>
public int Rec;                          //Wynik
public int Edit;
public int Public;
/// <summary>
/// One-shot flag: 0 means the bar labels still need to be laid out. exit() resets it.
/// </summary>
public int raz;
/// <summary>
/// Horizontal scroll of the page strip, in pixels, derived from the indicator position in Anim.
/// </summary>
public float przesun;                   //Przesuwanie
/// <summary>
/// Width of the bar that is still to be revealed. It starts at the full bar width and shrinks
/// toward 0.
/// </summary>
public float skala;
/// <summary>
/// Stage counters for the multi-frame animations. Each stage runs on one Update and moves to the
/// next when its condition is met.
/// </summary>
public int etapPasekAnim;
public float przesunx;
public int etapAnimOn;
public int etapExit;
//GUIBack
public GUIBack guiBack;
//GUIUpBelka
public GUIUpBelka guiUpBelka;
//GUIWierzch
public AnimDrzewko guiAnimDrzewko;
//Film
public GUIVideo guiVideo;
/// <summary>
/// Number of films recorded per category, indexed like F in Obliczenia. It multiplies that
/// category's rewards.
/// </summary>
public List<int> recordFilm_NumberRecorded;
public TubeStim tubeStim;


	private void Start () {
         // Throws if no object named Languages exists, and every label comes from its TextString
         // table.
         LG = GameObject.Find("Languages");
         LG_Script = LG.GetComponent<Languages>();
        // Screen.w is read from PlayerPrefs rather than from Screen, so all layout follows the
        // stored size. At 1280 px the factor is about 1.499.
        Liczba_854_W = 854 * PlayerPrefs.GetFloat("Screen.w") / 854f;
        Liczba_M_854_W = -854f * PlayerPrefs.GetFloat("Screen.w") / 854f;
        Liczba_M_4___W = -4f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_M_1704_W = -1704f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_M_858_W = -858f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_M_2558_W = -2558f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_M_1712_W = -1712f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_M_3424_W = -3424f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_M_206_W = -206f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_839__W = 839f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_300_W = 300f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         Liczba_15__W = 15f * PlayerPrefs.GetFloat("Screen.w") / 854f;
         // The bar animation starts with the whole width still hidden.
         skala = Liczba_839__W;
         // Both design values must be stored before the loops below overwrite the styles, and the
         // later loops index GUI_S_Size and GUI_SA in parallel with GUI_S.
         for (int g = 0; g < GUI_S.Count; g++)      // SIZE
        {
            GUI_S_Size.Add(GUI_S[g].fontSize);
        }
        for (int g = 0; g < GUI_S.Count; g++)      // PADDING
        {
            GUI_SA.Add(GUI_S[g].contentOffset);
        }
        // sqrt(w*w + h*h). For 854x480 this is about 979.65, the divisor used below, so fonts keep
        // their design size at the design resolution.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
         // Each rect goes from 854x480 design units to screen pixels by x*W/854 and y*H/480,
         // written as W / (854 / x). A coordinate of 0 gives 854/0 = infinity and W/infinity = 0,
         // so zeros stay zero.
         for (int g = 0; g < GUI_R.Count; g++)      // WstawkaRect
         {
             // Example: x = 427 gives 854/427 = 2, and at W = 1280 the result is 640.
             wynik.x = 854f / GUI_R[g].x;
             wynik.y = 480f / GUI_R[g].y;
             wynik.width = 854f / GUI_R[g].width;
             wynik.height = 480f / GUI_R[g].height;
             wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
             wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
             wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
             wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
             GUI_R[g] = wartosc;
             // Rects 12 to 14 are drawn inside the bar window, whose contents use window-local
             // coordinates, so they skip the global screen offset.
             if (g < 12 || g > 14)
             {
                 GUI_R[g] = new Rect(GUI_R[g].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[g].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[g].width, GUI_R[g].height);
             }
        }
        //Textsize
        for (int g = 0; g < GUI_S.Count; g++)
        {
            // Example: a size of 12 at 1708x960 gives a diagonal of about 1959.3, so 24. The cast
            // truncates.
            textScale = GUI_S_Size[g] * Pitagoras / 979.6509f;
            GUI_S[g].fontSize = (int)textScale;
        }
        //RectDodaj
        for (int g = 0; g < GUI_R.Count; g++)
        {
            // Taken after the scaling and the offset, so GUI_RS holds final screen rects.
            GUI_RS.Add(GUI_R[g]);     //WstawkaRectMemory
        }
        //Padding
        for (int g = 0; g < GUI_S.Count; g++)      // PADDINGFIX
        {
            // Offsets scale by width and height separately, unlike fonts, which scale by the
            // diagonal.
            GUI_S[g].contentOffset = new Vector2(GUI_SA[g].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[g].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
        }
    }
	
	// Update is called once per frame
	void Update () {

        // The fade-in runs before the visibility check below, so it can raise GUI_C[1] above 0.01
        // and start the scroll logic on the same frame.
        if (AnimOn)
        {
            GUIAnimOn();
        }

        // The menu counts as open only while the indicator tint is visible. exit() sets its alpha
        // to 0, which stops Anim and all swipe input.
        if (GUI_C[1].a > 0.01f)
        {
            Anim();
            // Swiping waits until the fade-in of all three sub-panels has finished and none of
            // their own przesun offsets is above 1.
            if (vlogi.GUI_S[4].normal.textColor.a >= 1)
            {   
                if (tagi.GUI_S[4].normal.textColor.a >= 1)
                {
                    if (sport.GUI_S[4].normal.textColor.a >= 1)
                    {
                        if (vlogi.przesun <= 1f && tagi.przesun <= 1f && sport.przesun <= 1f)
                        {
                            Poruszanie();
                        }
                    }
                }
            }
        }

        if (exiT)
        {
            exit();
        }

        if (AnimPasek)
        {
            AnimPasekProcenOn();
        }

    }

    /// <summary>
    /// Shows only the pages whose range contains przesun, so at most two neighbouring pages are
    /// drawn during a scroll.
    /// </summary>
    public void SGUI()
    {
        // Pages are spaced 4 px less than their width, so neighbouring pages overlap by 4 px.
        float procentSur = 4f;
        ////////////////////////////VLOGI                
        if (przesun <= Liczba_854_W && przesun > Liczba_M_854_W)
        {
            // Every page uses the width of GUI_R[7] and the height of GUI_R[8]. GUI_R[7].x already
            // holds the scroll from Anim.
            Rect ekranWindow = new Rect(GUI_R[7].x , GUI_R[7].y , GUI_R[7].width, GUI_R[8].height);
            GUI.BeginGroup(ekranWindow);
            DoMyWindow(0);
            GUI.EndGroup();
        }
        if (przesun < Liczba_M_4___W && przesun > Liczba_M_1704_W)
        {
            // Page i is placed at i * (width - 4) to the right of page 0. The window of przesun
            // values for each page is wider than the screen, so a page starts drawing before it
            // slides in.
            Rect ekranWindow = new Rect(GUI_R[7].x + (GUI_R[7].width - procentSur) * 1, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height);
            GUI.BeginGroup(ekranWindow);
            DoMyWindow(1);
            GUI.EndGroup();
        }
        if (przesun < Liczba_M_858_W && przesun > Liczba_M_2558_W)
        {
            Rect ekranWindow = new Rect(GUI_R[7].x + (GUI_R[7].width - procentSur) * 2, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height);
            GUI.BeginGroup(ekranWindow);
            DoMyWindow(2);
            GUI.EndGroup();
        }
        if (przesun < Liczba_M_1712_W && przesun > Liczba_M_3424_W)
        {
            Rect ekranWindow = new Rect(GUI_R[7].x + (GUI_R[7].width - procentSur) * 3, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height);
            GUI.BeginGroup(ekranWindow);
            DoMyWindow(3);
            GUI.EndGroup();
        }

        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], "", GUI_S[0]);

        // Clicking a tab keeps the indicator where it is: the new menuID moves its slot, and the
        // delay cancels that move. Poruszanie then eases the delay to 0.
        if (GUI.Button(GUI_R[1], LG_Script.TextString[49], GUI_S[1]))
        {
            if (menuID != 0)
            {
                // Example: going from tab 2 to tab 0 gives a delay of 2 * width, so the indicator
                // starts at its old slot and slides left.
                przesunRedBlockDelay = menuID * GUI_R[1].width;
                menuID = 0;
            }
        }
        if (GUI.Button(GUI_R[2], LG_Script.TextString[50], GUI_S[2]))
        {
            if (menuID != 1)
            {
                przesunRedBlockDelay = (menuID - 1) * GUI_R[1].width;
                menuID = 1;
            }
        }
        if (GUI.Button(GUI_R[3], LG_Script.TextString[51], GUI_S[3]))
        {
            if (menuID != 2)
            {
                przesunRedBlockDelay = (menuID - 2) * GUI_R[1].width;
                menuID = 2;
            }
        }
        if (GUI.Button(GUI_R[4], LG_Script.TextString[52], GUI_S[4]))
        {
            if (menuID != 3)
            {
                przesunRedBlockDelay = (menuID - 3) * GUI_R[1].width;
                menuID = 3;
            }
        }

        GUI.backgroundColor = GUI_C[1];
        GUI.Box(GUI_R[5], "", GUI_S[5]);

        GUI.backgroundColor = GUI_C[4];
        // Closing is ignored while another animation runs or a sub-panel is still scrolling.
        if (GUI.Button(GUI_R[10], "", GUI_S[9]) && exiT == false && AnimOn == false && vlogi.przesun <= 1f && tagi.przesun <= 1f && sport.przesun <= 1f)
        {
            exiT = true;
        }

        if (AnimPasek)
        {
            // GUI.Window returns the rect, which may have been moved. Proces compares its width
            // with the animated GUI_RS[11] width.
            GUI_R[11] = GUI.Window(5, GUI_R[11], Proces, "", GUI_S[11]);
            GUI.Box(GUI_R[15], LG_Script.TextString[47], GUI_S[15]);
            GUI.backgroundColor = GUI_C[5];
            // Labels sit outside the window, in rects 16 to 18, which Proces lays out once.
            GUI.Box(GUI_R[16], LG_Script.TextString[42] + " " + Rec + " sec", GUI_S[12]);
            GUI.backgroundColor = GUI_C[6];
            GUI.Box(GUI_R[17], LG_Script.TextString[53] + " " + Edit + " sec", GUI_S[13]);
            GUI.backgroundColor = GUI_C[7];
            GUI.Box(GUI_R[18], LG_Script.TextString[44] + " " + Public + " sec", GUI_S[14]);
        }

    }

    /////////////PASECEK
    void Proces(int windowID)
    {
        // The widths below divide by suma, so they need Rec + Edit + Public to be positive.
        int suma = Rec + Edit + Public;
        // The segments are recomputed only while the animated width in GUI_RS[11] differs from the
        // window width, so they grow with the bar.
        if (GUI_RS[11].width != GUI_R[11].width)
        {
            // Each segment takes its share of the current revealed width. Example: Rec 10, Edit
            // 20, Public 10 with 400 px revealed gives 100, 200 and 100.
            GUI_R[12] = new Rect(GUI_RS[12].x, GUI_RS[12].y, Rec * GUI_RS[11].width / suma, GUI_RS[12].height);
            GUI_R[13] = new Rect(GUI_RS[13].x, GUI_RS[13].y, Edit * GUI_RS[11].width / suma, GUI_RS[13].height);
            GUI_R[14] = new Rect(GUI_RS[14].x, GUI_RS[14].y, Public * GUI_RS[11].width / suma, GUI_RS[14].height);
             // The labels use the full window width, so their layout needs to run only once, until
             // exit resets raz.
             if (raz == 0)
             {
                 GUI_RS[16] = new Rect(GUI_R[16].x, GUI_R[16].y, Rec * GUI_R[11].width / suma, GUI_R[16].height);
                 GUI_RS[17] = new Rect(GUI_R[17].x, GUI_R[17].y, Edit * GUI_R[11].width / suma, GUI_R[17].height);
                 GUI_RS[18] = new Rect(GUI_R[17].x, GUI_R[18].y, Public * GUI_R[11].width / suma, GUI_R[18].height);
                 GUI_R[16] = new Rect(GUI_RS[16].x, GUI_RS[16].y, Rec * GUI_R[11].width / suma, GUI_RS[16].height);
                 // Labels are placed one after another, each starting where the previous one ends.
                 GUI_R[17] = new Rect(GUI_RS[16].x + (GUI_RS[16].width), GUI_RS[17].y, Edit * GUI_R[11].width / suma, GUI_RS[17].height);
                 GUI_R[18] = new Rect(GUI_RS[16].x + GUI_RS[16].width + GUI_RS[17].width, GUI_RS[18].y, Public * GUI_R[11].width / suma, GUI_RS[18].height);
                 raz = 1;
             }
        }
        // Segments are drawn back to back by adding the widths of the earlier ones, so their own x
        // values are not used beyond the first.
        GUI.backgroundColor = GUI_C[5];
        GUI.Box(new Rect(GUI_R[12].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height), "", GUI_S[12]);
        GUI.backgroundColor = GUI_C[6];
        GUI.Box(new Rect(GUI_R[13].x + GUI_R[12].width, GUI_R[13].y, GUI_R[13].width, GUI_R[13].height), "", GUI_S[13]);
        GUI.backgroundColor = GUI_C[7];
        GUI.Box(new Rect(GUI_R[13].x + GUI_R[12].width + GUI_R[13].width, GUI_R[14].y, GUI_R[14].width, GUI_R[14].height), "", GUI_S[14]);
        GUI.backgroundColor = GUI_C[3];
        // A box over the whole bar in the overlay color, which is opaque only while exit fades it
        // in.
        GUI.Box(new Rect(GUI_R[12].x, GUI_R[14].y, GUI_R[12].width + GUI_R[13].width + GUI_R[14].width, GUI_R[14].height), "", GUI_S[12]);
    }

    /// /////////////FIZYKA
    void Anim()
        {
            // Maps the indicator's offset from its resting x (15 design units plus the stored
            // screen offset) to the page scroll. The result is -854/206, about -4.15, times that
            // offset: the pages move left as the indicator moves right.
            przesun = ((GUI_R[5].x - Liczba_15__W - PlayerPrefs.GetFloat("przesunPosition.x")) * Liczba_854_W / Liczba_M_206_W);
            // Always built from the stored x, so the scroll never accumulates over frames.
            GUI_R[7] = new Rect(GUI_RS[7].x + przesun, GUI_R[7].y, GUI_R[7].width, GUI_R[7].height);
        }

    /// <summary>
    /// Reveals the bar by shrinking skala by 8*deltaTime of itself each frame. At 60 fps that
    /// removes about 13% per frame, so the full 839-unit width is reached in about one second.
    /// </summary>
    void AnimPasekProcenOn()
    {
        if (this.skala >= 0.1f)
        {
            this.skala -= this.skala * 8 * Time.deltaTime;
            // The revealed width is the full width minus what remains of skala, and it approaches
            // the full width.
            GUI_RS[11] = new Rect(GUI_RS[11].x,GUI_RS[11].y,Liczba_839__W - this.skala,GUI_RS[11].height);
            // The labels fade in once less than 300 design units are left hidden, about 7 frames
            // in at 60 fps.
            if (this.skala < Liczba_300_W)
            {
                GUI_S[12].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
                GUI_S[13].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
                GUI_S[14].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
                GUI_S[15].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
            }
        }
    }

    /// ////////////////////WintsDo
    void DoMyWindow(int windowID)
    {
        // Drawing is in group-local coordinates, so each background starts at 0,0. Pages 0 to 2
        // then hand over to their sub-panel's own SGUI.
        if (windowID == 0)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0f, 0f, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
            vlogi.SGUI();
        }
        if (windowID == 1)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0f, 0f, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
            tagi.SGUI();
        }
        if (windowID == 2)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0f, 0f, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
            sport.SGUI();
        }
        // Page 3 has only its background.
        if (windowID == 3)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0f, 0f, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
        }
    }

    /// <summary>
    /// Raises all alphas by 4 per second, reaching full opacity in about a quarter second.
    /// </summary>
    void GUIAnimOn()
    {//         0 - Back         1 - Boks     2 - Wierzch      3,4 - GUI_S[1 , 2 , 3 , 4]
     //         0 - Vlogi        1 - Tagi     2 - Sport        3 - Film       4 - GameBack     5,6 GUI_S   7,8 Nazwy
        if(etapAnimOn == 0)
        {
            // Stage 0 only moves to stage 1, so the fade begins one frame after AnimOn is set.
            etapAnimOn = 1;
        }
        else if(etapAnimOn == 1)
        {
            // Adding to a Color does not clamp, so alphas can go above 1. The end test below
            // relies on that.
            GUI_C[0] += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            GUI_C[1] += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            GUI_C[2] += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            GUI_S[1].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            GUI_S[2].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            GUI_S[3].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            GUI_S[4].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_C[0] += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[0].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[1].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[2].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[3].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[4].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[5].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            vlogi.GUI_S[6].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_C[0] += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[0].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[1].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[2].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[3].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[4].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[5].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            tagi.GUI_S[6].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_C[0] += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[0].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[1].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[2].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[3].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[4].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[5].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[6].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[7].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            sport.GUI_S[8].normal.textColor += new Color(0f, 0f, 0f, 4 * Time.deltaTime);
            // Ends when the last faded style and this menu's page tint have both passed 1.
            if (sport.GUI_S[8].normal.textColor.a > 1 )
            {
                if(GUI_C[2].a > 1)
                {
                    etapAnimOn = 0;
                    AnimOn = false;
                }
            }
        }
     }

    /// <summary>
    /// Three stages: fade an overlay in over the screen, reset the other GUI scripts while it hides
    /// them, then fade the overlay out.
    /// </summary>
    void exit()
    {
        if (etapExit == 0)
        {
            guiBack.GUI_C[7] += new Color(0f, 0f, 0f, 5 * Time.deltaTime);
            GUI_C[3] += new Color(0f, 0f, 0f, 5 * Time.deltaTime);
            // Both alphas are clamped back to exactly 1 so the fade-out in stage 2 starts from a
            // known value.
            if(guiBack.GUI_C[7].a > 1f && GUI_C[3].a > 1f)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1f);
                GUI_C[3] = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, 1f);
                etapExit = 1;
            }
        }
        else if (etapExit == 1)
        {
            // Zeroing GUI_C[1] stops Update from calling Anim and Poruszanie once the menu is
            // gone.
            GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0f);
            GUI_C[1] = new Color(GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, 0f);
            GUI_C[2] = new Color(GUI_C[2].r, GUI_C[2].g, GUI_C[2].b, 0f);
            vlogi.GUI_C[0] = new Color(vlogi.GUI_C[0].r, vlogi.GUI_C[0].g, vlogi.GUI_C[0].b, 0f);
            GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r, GUI_S[1].normal.textColor.g, GUI_S[1].normal.textColor.b, 0f);
            GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r, GUI_S[2].normal.textColor.g, GUI_S[2].normal.textColor.b, 0f);
            GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, 0f);
            GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 0f);
            vlogi.GUI_S[0].normal.textColor = new Color(vlogi.GUI_S[0].normal.textColor.r, vlogi.GUI_S[0].normal.textColor.g, vlogi.GUI_S[0].normal.textColor.b, 0f);
            vlogi.GUI_S[1].normal.textColor = new Color(vlogi.GUI_S[1].normal.textColor.r, vlogi.GUI_S[1].normal.textColor.g, vlogi.GUI_S[1].normal.textColor.b, 0f);
            vlogi.GUI_S[2].normal.textColor = new Color(vlogi.GUI_S[2].normal.textColor.r, vlogi.GUI_S[2].normal.textColor.g, vlogi.GUI_S[2].normal.textColor.b, 0f);
            vlogi.GUI_S[3].normal.textColor = new Color(vlogi.GUI_S[3].normal.textColor.r, vlogi.GUI_S[3].normal.textColor.g, vlogi.GUI_S[3].normal.textColor.b, 0f);
            vlogi.GUI_S[4].normal.textColor = new Color(vlogi.GUI_S[4].normal.textColor.r, vlogi.GUI_S[4].normal.textColor.g, vlogi.GUI_S[4].normal.textColor.b, 0f);
            vlogi.GUI_S[5].normal.textColor = new Color(vlogi.GUI_S[5].normal.textColor.r, vlogi.GUI_S[5].normal.textColor.g, vlogi.GUI_S[5].normal.textColor.b, 0f);
            vlogi.GUI_S[6].normal.textColor = new Color(vlogi.GUI_S[6].normal.textColor.r, vlogi.GUI_S[6].normal.textColor.g, vlogi.GUI_S[6].normal.textColor.b, 0f);
            // Resets bar and tab state, so the next opening lays out the labels again and starts
            // on tab 0 with the indicator at its stored rect.
            raz = 0;
            menuID = 0;
            GUI_R[5] = GUI_RS[5];
            przesunRedBlockDelay = 0;
            guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0f);
            guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1f);
            guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];
            guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];
            // Switches guiVideo and guiUpBelka back on and restores their rects and alphas from
            // their stored copies.
            guiVideo.Off = false;
            guiVideo.On = true;  
            guiVideo.offAll = false;
            guiUpBelka.On = true;
            guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1f);
            guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1f);
            guiUpBelka.GUI_R[3] = guiUpBelka.GUI_RS[3];
            guiUpBelka.GUI_S[2].normal.textColor = new Color(guiUpBelka.GUI_S[2].normal.textColor.r, guiUpBelka.GUI_S[2].normal.textColor.g, guiUpBelka.GUI_S[2].normal.textColor.b, 1f);
            guiUpBelka.GUI_S[3].normal.textColor = new Color(guiUpBelka.GUI_S[3].normal.textColor.r, guiUpBelka.GUI_S[3].normal.textColor.g, guiUpBelka.GUI_S[3].normal.textColor.b, 1f);
            guiUpBelka.GUI_S[4].normal.textColor = new Color(guiUpBelka.GUI_S[4].normal.textColor.r, guiUpBelka.GUI_S[4].normal.textColor.g, guiUpBelka.GUI_S[4].normal.textColor.b, 1f);
            guiUpBelka.GUI_C[2] = new Color(guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b, 1f);
            guiUpBelka.GUI_C[3] = new Color(guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b, 1f);
            guiUpBelka.GUI_C[4] = new Color(guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b, 1f);
            guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0f);
            int i = 10;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(1f, 1f, 1f, 1f);
            i = 11;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(guiUpBelka.GUI_S[i].normal.textColor.r, guiUpBelka.GUI_S[i].normal.textColor.g, guiUpBelka.GUI_S[i].normal.textColor.b, 0f);
            i = 12;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(guiUpBelka.GUI_S[i].normal.textColor.r, guiUpBelka.GUI_S[i].normal.textColor.g, guiUpBelka.GUI_S[i].normal.textColor.b, 0f);
            guiUpBelka.CenterName = LG_Script.TextString[4];
            guiUpBelka.ToName = LG_Script.TextString[8];
            guiUpBelka.LastName = "";
            // Scales 370 design units to the stored screen width, like the Liczba fields.
            guiAnimDrzewko.przesun = 370f * PlayerPrefs.GetFloat("Screen.w") / 854f;
            guiAnimDrzewko.przesunPrzycisk = 1f;
            guiAnimDrzewko.kariera = false;
            guiAnimDrzewko.etapKariera = 0;

            // Every reset happens in this single frame while the overlay is opaque.
            etapExit = 2;
        }
        else if(etapExit == 2)
        {
            guiBack.GUI_C[7] -= new Color(0f, 0f, 0f, 5 * Time.deltaTime);
            GUI_C[3] -= new Color(0f, 0f, 0f, 5 * Time.deltaTime);
            // Both alphas must drop below 0 before they are clamped to 0 and the sequence ends.
            if (guiBack.GUI_C[7].a < 0f && GUI_C[3].a < 0f)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                GUI_C[3] = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, 0f);
                etapExit = 0;
                exiT = false;
            }
        }
    }

    /// <summary>
    /// F picks the film category and indexes recordFilm_NumberRecorded and recordVlogInterest. The
    /// counts at indices 0, 1, 3, 4 and 5 are refreshed from the sub-panels first.
    /// </summary>
    public void Obliczenia(int F)
    {
         recordFilm_NumberRecorded[0] = vlogi.ProsteVlogiLoncznie;
         recordFilm_NumberRecorded[1] = vlogi.CodzienneVlogiLoncznie;
         recordFilm_NumberRecorded[3] = tagi.Tag_InnyTagLocznie;
         recordFilm_NumberRecorded[4] = tagi.Tag_WlasnyTagLoncznie;
        recordFilm_NumberRecorded[5] = sport.FilmyKulinarneLoncznie;
             

        // Random.Range with ints excludes the upper bound, so the base is 8 to 16. Each recorded
        // film adds 7%: with 10 films the result is 13.6 to 27.2.
        guiVideo.exp = (UnityEngine.Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1f);
        if (tubeStim.partnershipON)
        {
            // Base coins are 2 to 6, plus 1, plus 0.2 per recorded film. With no films that is 3
            // to 7.
            guiVideo.monety = UnityEngine.Random.Range(0, 5) + 2 + ((recordFilm_NumberRecorded[F] * 0.2f) + 1f);
            // Channels below 450 subscribers get half the coins.
            if (guiBack.suby < 450)
            {
                guiVideo.monety = guiVideo.monety / 2;
            }
        }
        else
        {
            guiVideo.monety = 0;
        }
            // For each category a roll of 0 to 4 picks one of three formulas: 0 gives the largest
            // share of current subscribers (6%), 1 the smallest (2%), and 2 to 4 the middle one
            // (4%). For F values outside 0, 1, 3, 4 and 5, no branch runs and guiVideo.suby is not
            // assigned here.
            if (F == 0)
        {
            int ECT = UnityEngine.Random.Range(0, 5);
            if (ECT == 0)
            {
                // Base gain is 3 to 14 plus a share of current subscribers, multiplied by a
                // per-film bonus.
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.47f) + 1f);
            }
            else if (ECT == 1)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.25f) + 1f);
            }
            else
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.34f) + 1f);
            }
            // Example: roll 2, random 5, 1000 subscribers, 2 films, interest 50 gives (5 + 3 + 40)
            // * 1.68 * 1.0, about 80.6.
            float percent = recordVlogInterest[F] * 0.01f;
            guiVideo.suby = guiVideo.suby * (percent + 0.5f);
        }
        else if(F == 1)
        {
            int ECT = UnityEngine.Random.Range(0, 5);
            if (ECT == 0)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.5f) + 1f);
            }
            else if (ECT == 1)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.4f) + 1f);
            }
            else
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.44f) + 1f);
            }
            float percent = recordVlogInterest[F] * 0.01f;
            guiVideo.suby = guiVideo.suby * (percent + 0.5f);
        }
        else if(F == 3)
        {
            int ECT = UnityEngine.Random.Range(0, 5);
            if (ECT == 0)
            {
                // In this case the multiplier is the film count plus 0.8, not a fraction of it, so
                // with no films it drops below 1.
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F]) + 0.8f);
            }
            else if (ECT == 1)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.54f) + 1f);
            }
            else
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.67f) + 1f);
            }
            float percent = recordVlogInterest[F] * 0.01f;
            guiVideo.suby = guiVideo.suby * (percent + 0.5f);
        }
        else if (F == 4)
        {
            int ECT = UnityEngine.Random.Range(0, 5);
            if (ECT == 0)
            {
                // As in the F == 3 case, the film count is added whole: 2 films give a factor of
                // 3.67.
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F]) + 0.67f + 1f);
            }
            else if (ECT == 1)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.35f) + 1f);
            }
            else
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.44f) + 1f);
            }
            float percent = recordVlogInterest[F] * 0.01f;
            guiVideo.suby = guiVideo.suby * (percent + 0.5f);
        }
        else if (F == 5)
        {
            int ECT = UnityEngine.Random.Range(0, 5);
            if (ECT == 0)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F]) + 0.77f + 1f);
            }
            else if (ECT == 1)
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.5f) + 1f);
            }
            else
            {
                guiVideo.suby = (UnityEngine.Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.67f) + 1f);
            }
            float percent = recordVlogInterest[F] * 0.01f;
            guiVideo.suby = guiVideo.suby * (percent + 0.5f);
        }
        // Marks the result as a vlog, not a game.
        guiVideo.Vlog = true;
        guiVideo.Game = false;
    }

    /// <summary>
    /// Lets a swipe across GUI_R[6] move between tabs. A drag moves the indicator live, and a
    /// short, long-enough drag changes tab on release.
    /// </summary>
    void Poruszanie()
    {
        //PLAY
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Input.mousePosition counts y from the bottom and GUI rects count from the top, so y
            // is flipped before the hit test.
            Vector2 yx = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            if (yx.x > GUI_R[6].x)
            {
                if (yx.x < GUI_R[6].x + GUI_R[6].width)
                {
                    if (yx.y > GUI_R[6].y)
                    {
                        if (yx.y < GUI_R[6].y + GUI_R[6].height)
                        {
                            timeInput = 0f;
                            // The start point is kept if a drag is already in progress.
                            if (input == false)
                            {                            
                                MousePositionStart = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                            }
                            input = true;
                        }
                    }
                }
            }
        }
        //STOP
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            // Releasing anywhere ends the drag, even outside GUI_R[6].
            if (input == true)
            {
                MousePositionStart = new Vector2(0 , 0);
            }
            input = false;
        }
        //POŁOŻENIE ŚTRZAŁKI
        if (input == true)
        {
            // Counts only while held. A press longer than 1 second snaps back on release.
            this.timeInput += 1f * Time.deltaTime;
            przesunMouse = MousePositionStart.x - Input.mousePosition.x;
            // A drag across the full screen width moves the indicator by one tab width.
            przesunRedBlock = przesunMouse * GUI_R[1].width / PlayerPrefs.GetFloat("Screen.w");
            // No dragging past the first or the last tab.
            if(menuID >= 3 && przesunRedBlock > 0)
            {
                przesunRedBlock = 0;
            }
            if(menuID <= 0 && przesunRedBlock < 0)
            {
                przesunRedBlock = 0;
            }
        }
        //Delay
        if (przesunRedBlock > przesunRedBlockDelay)
        {
            // Exponential easing at 9 per second toward the target, used both for the live drag
            // and for the slide after a tab change.
            przesunRedBlockDelay += (przesunRedBlock - przesunRedBlockDelay) * 9f * Time.deltaTime;
        }             
        if (przesunRedBlock < przesunRedBlockDelay)
        {
            przesunRedBlockDelay -= (przesunRedBlockDelay - przesunRedBlock) * 9f * Time.deltaTime;
        }
        // The drawn indicator x is the tab slot plus the eased offset. Anim turns this x into the
        // page scroll.
        GUI_R[5] = new Rect(GUI_R[1].x + menuID * GUI_R[1].width + przesunRedBlockDelay, GUI_R[5].y, GUI_R[5].width, GUI_R[5].height);
        //Zatrzymanie przesuwania
        if (input == false)
        {
            // Releasing after a leftward drag with menuID below 3 either moves to the next tab or
            // snaps back.
            if (przesunRedBlock > 0 && menuID != 3)
            {
                if (timeInput < 1f)
                {
                    // A drag must pass a sixth of a tab width. With 120 px tabs that is 20 px.
                    if (przesunRedBlock > GUI_R[1].width / 6)
                    {
                        menuID++;
                        // Re-bases the offset on the new slot so the indicator does not jump.
                        // Example: with a 120 px tab and a delay of 30, the delay becomes -90,
                        // which is the same x now measured from the next slot, and it then eases
                        // to 0.
                        przesunRedBlockDelay = (GUI_R[1].width - przesunRedBlockDelay) * -1;
                        przesunRedBlock = 0;
                    }
                    else
                    {
                        przesunRedBlock = 0;
                    }
                }
                else
                {
                    przesunRedBlock = 0;
                }
            }
            else if (przesunRedBlock < 0 && menuID != 0)
            {
                if (timeInput < 1f)
                {
                    // Mirror of the leftward case, for a rightward drag.
                    if (przesunRedBlock < (GUI_R[1].width / 6) * -1)
                    {
                        menuID--;
                        // Example: with a 120 px tab and a delay of -30, the delay becomes 90 from
                        // the previous slot, which is the same x.
                        przesunRedBlockDelay = GUI_R[1].width + przesunRedBlockDelay;
                        przesunRedBlock = 0;
                    }
                    else
                    {
                        przesunRedBlock = 0;
                    }
                }
                else
                {
                    przesunRedBlock = 0;
                }
            }
        }
    }

}
