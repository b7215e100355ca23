/*
 * Runs one category panel of a video-making screen. It scales its rectangles and fonts from an
 * 854x480 layout to the saved screen size, draws the panel through SGUI, and drives frame-by-frame
 * animations from Update through boolean flags and stage counters. When fewer than three videos
 * exist and real_exp is at least 2, pressing the first action button sets AnimON; AnimGo then
 * picks three random titles, slides the upper panel down and fades in a choice panel. Confirming a
 * title sets AnimEnd, which slides the confirm button away and then sets exiT. exit fades a cover
 * in, resets this panel and the guiBack, guiFilm, guiUpBelka, guiVideo and guiAnimDrzewko state it
 * shares, passes the new video's data to guiVideo, and fades the cover out. Other presses go to
 * Komunikat, which sets or restarts guiBack's message.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Sport : MonoBehaviour
{
    //Kamera:global..
    public GUIBack guiBack;
    /// <summary>
    /// These components are read and written directly, with no null checks in Start, SGUI or exit,
    /// so each must be assigned before those run.
    /// </summary>
    public GUIUpBelka guiUpBelka;
    public AnimDrzewko guiAnimDrzewko;
    public GUIVideo guiVideo;
    public GUIFilm guiFilm;
    //gui
    public List<Rect> GUI_R;
    /// <summary>
    /// GUI_R holds the current on-screen rectangles, and GUI_RS holds resting copies taken after
    /// Start scales them. The animations rebuild GUI_R entries from GUI_RS plus an offset, so
    /// repeated moves do not accumulate.
    /// </summary>
    public List<Rect> GUI_RS;
    /// <summary>
    /// These styles are paired with GUI_R by index, and their font sizes, content offsets and text
    /// colours are changed at runtime.
    /// </summary>
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Design font sizes and content offsets are read from GUI_S before scaling. Start appends to
    /// these lists, so index i matches GUI_S[i] only if they start empty.
    /// </summary>
    public List<int> GUI_S_Size;
    public List<Vector2> GUI_SA;
    /// <summary>
    /// These are background tints. The alpha of entries 1 to 4 drives the choice panel's fade, and
    /// SGUI draws that panel only once GUI_C[1].a exceeds 0.1.
    /// </summary>
    public List<Color> GUI_C;
    /// <summary>
    /// These are the captions of the three action buttons. Start overwrites them with
    /// TextString[41], and SGUI and Sprawdzanie compare them with TextString[38] to decide whether
    /// an action is available.
    /// </summary>
    public string czynnosc1 = "NAGRAJ";
    public string czynnosc2 = "NAGRAJ";
    public string czynnosc3 = "NAGRAJ";
    /// <summary>
    /// These scratch rectangles are reused by the scaling loop in Start: wynik holds
    /// reference-to-value ratios and wartosc the scaled result.
    /// </summary>
    public Rect wartosc;
    public Rect wynik;
    /// <summary>
    /// Holds the diagonal of the saved screen size in pixels, which is used to scale font sizes.
    /// </summary>
    public float Pitagoras;
    public float textScale;
    /// <summary>
    /// Activity phrases and titles are filled from LanguagesTitle in Start. Kulinarne_One_Nazwy is
    /// a working copy that AnimGo draws from without repeats.
    /// </summary>
    public List<string> Kulinarne_Nazwy_Czynnosci;
    public List<string> Kulinarne_Nazwy;
    public List<string> Kulinarne_One_Nazwy;
    /// <summary>
    /// przesun is the downward offset of the upper panel during AnimGo. It grows in proportion to
    /// itself, so it must start nonzero, and exit resets it to 1.
    /// </summary>
    public float przesun = 1, przesunY;
    /// <summary>
    /// Rec and Edit are drawn in AnimGo, and Public is copied there from guiFilm; all three are
    /// held until exit passes them to guiVideo.
    /// </summary>
    public int Rec, Edit, Public;
    /// <summary>
    /// sprawdz requests a single refresh of the button colours, and AnimON keeps AnimGo running
    /// until its fade completes.
    /// </summary>
    public bool sprawdz=false, AnimON = false;
    /// <summary>
    /// Selects which choice panel is open. SGUI draws the panel only for 1, AnimGo's fade and
    /// exit's naming also branch on it, and exit sets it back to 0.
    /// </summary>
    public int IdAnim;
    /// <summary>
    /// Holds the stage of AnimGo: 0 prepares titles, 1 slides the panel, 2 fades in the choices.
    /// </summary>
    private int etapAnimOn;
    /// <summary>
    /// While this is set, Update runs exit every frame; exit clears it at its last stage.
    /// </summary>
    public bool exiT;
    /// <summary>
    /// Name holds the chosen title, and an empty Name keeps the confirm button from acting.
    /// </summary>
    public string Name, VideoName1, VideoName2, VideoName3;
    /// <summary>
    /// While set, Update runs AnimEndVoid, which clears this flag and sets exiT when the slide is
    /// done.
    /// </summary>
    public bool AnimEnd;
    /// <summary>
    /// This is the rightward offset of the confirm button in AnimEndVoid. Like przesun, it grows in
    /// proportion to itself, so it advances only from a nonzero value.
    /// </summary>
    public float przesunEnd;
    /// <summary>
    /// Counts the videos completed from this panel; it is shown in the choice panel and incremented
    /// by exit.
    /// </summary>
    public int FilmyKulinarneLoncznie;

    //Scrpity:
    private GameObject LG;
    /// <summary>
    /// Both text tables are looked up by fixed indices throughout the class.
    /// </summary>
    private Languages LG_Script;
    private LanguagesTitle LG_Title;
    /// <summary>
    /// These layout thresholds and heights are converted once in Start from the 854x480 reference
    /// to current pixels. The comments beside their uses give the reference values.
    /// </summary>
    public float Liczba_60__H;
    public float Liczba_230_H;
    public float Liczba_247_H;
    public float Liczba_195_H;
    public float Liczba_839_W;
    public float Liczba_280_H;
    public float Liczba_205_H;

    void Start()
    {
        //msc:
        LG = GameObject.Find("Languages");
        // LG comes from GameObject.Find, which returns null when no object has that name, so an
        // object named Languages must exist in the scene or this line throws.
        LG_Script = LG.GetComponent<Languages>();
        LG_Title = LG.GetComponent<LanguagesTitle>();
        //---LICZBY --- 
        Liczba_60__H = 60f * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_230_H = 230 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_247_H = 247 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_195_H = 195 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_839_W = 839 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_280_H = 280 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_205_H = 205 * PlayerPrefs.GetFloat("Screen.h") / 480;
        //Gui::::
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Design sizes and offsets are captured before the loops below overwrite GUI_S, so
            // scaling always starts from design values.
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        // Computes the diagonal of the saved screen. The divisor 979.6509 below is the diagonal of
        // 854x480, so fonts scale by the ratio of the two diagonals.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
        for (int i = 0; i < GUI_R.Count; i++)
        {
            // Computes x * Screen.w / 854 in two divisions. With x at 427 and a saved width of
            // 1708, wynik.x is 2 and the result is 854. A zero coordinate gives an infinite ratio
            // and therefore a scaled value of 0, so zeroes stay zero.
            wynik.x = 854 / GUI_R[i].x;
            wynik.y = 480 / GUI_R[i].y;
            wynik.width = 854 / GUI_R[i].width;
            wynik.height = 480 / GUI_R[i].height;
            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
            GUI_R[i] = wartosc;
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Example: a design size of 20 on a 1708x960 screen, with a diagonal near 1959.3,
            // gives about 40, and the int cast drops any fraction.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // The copy is taken after scaling, so the resting positions are in screen pixels.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            GUI_RS.Add(GUI_R[i]);
        }
        //kontent text style...
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Each style's design offset is scaled per axis, using the width ratio for x and the
            // height ratio for y.
            GUI_S[i].contentOffset = new Vector2((GUI_SA[i].x) * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
        }

        //---Languages---:3      
        czynnosc1 = LG_Script.TextString[41];
        czynnosc2 = LG_Script.TextString[41];
        czynnosc3 = LG_Script.TextString[41];

        //Languages lidt:
        for (int i = 0; i < Kulinarne_Nazwy.Count; i++)
        {
            // The list lengths set in the inspector decide how many consecutive LanguagesTitle
            // entries are copied: from 150 for titles and from 204 for activity phrases.
            // LanguagesTitle must hold at least that many entries.
            Kulinarne_Nazwy[i] = LG_Title.TextString[150 + i];
        }
        for (int i = 0; i < Kulinarne_Nazwy_Czynnosci.Count; i++)
        {
            Kulinarne_Nazwy_Czynnosci[i] = LG_Title.TextString[204 + i];
        }
    }

    /// <summary>
    /// Each flag starts an independent per-frame routine. The routines clear their own flags when
    /// they finish, and AnimEndVoid hands over to exit by setting exiT.
    /// </summary>
    void Update()
    {
        //act:
        if (sprawdz == true)
        { Sprawdzanie(); }

        if (AnimON == true)
        { AnimGo(); }

        //ExitAnim:
        if (exiT == true)
        { exit(); }

        //Animacja REcord:
        if (AnimEnd == true)
        { AnimEndVoid(); }
    }

    /// <summary>
    /// Uses immediate-mode GUI calls, so it has to be called from an OnGUI context on each GUI
    /// event. It indexes GUI_R and GUI_S up to 18 and GUI_C up to 4.
    /// </summary>
    public void SGUI()
    {
        // This tint stays in effect for every box and button until it is reassigned below.
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], LG_Script.TextString[280], GUI_S[0]);//kulinarne


        GUI.Box(GUI_R[1], LG_Script.TextString[283], GUI_S[1]);
        GUI.Box(GUI_R[2], LG_Script.TextString[281], GUI_S[2]);
        GUI.Box(GUI_R[3], LG_Script.TextString[284], GUI_S[3]);
        GUI.Box(GUI_R[4], LG_Script.TextString[282], GUI_S[4]);
        GUI.Box(GUI_R[5], LG_Script.TextString[285], GUI_S[5]);

        // Buttons react only while guiFilm.przesunRedBlockDelay is at most 0.5, and exit resets
        // that value to 0. Only this button can open the choice panel; it needs fewer than three
        // entries in guiVideo.VideoList, real_exp of at least 2 and the caption TextString[38].
        if (GUI.Button(GUI_R[6], "" + czynnosc1, GUI_S[6]) && guiFilm.przesunRedBlockDelay <= 0.5f)
        {
            // IdAnim is set together with AnimON so AnimGo's fade and SGUI's panel both target the
            // title choice.
            if (guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc1 == LG_Script.TextString[38])
            {
                IdAnim = 1; AnimON = true;
            }
            else
            {
                // Komunikat receives the caption itself. With the default TextString[41] caption
                // it shows TextString[24]; with TextString[38] it reports which condition failed.
                Komunikat(czynnosc1);
            }
        }
        if (GUI.Button(GUI_R[7], "" + czynnosc2, GUI_S[7]) && guiFilm.przesunRedBlockDelay <= 0.5f)
        {
            // The second and third buttons never start an animation. When all conditions hold they
            // show the NIE message, and otherwise the message for TextString[41].
            if (guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc2 == LG_Script.TextString[38])
            {
                Komunikat("NIE");
            }
            else
            {
                Komunikat(LG_Script.TextString[41]);
            }
        }
        if (GUI.Button(GUI_R[8], "" + czynnosc3, GUI_S[8]) && guiFilm.przesunRedBlockDelay <= 0.5f)
        {
            if (guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc3 == LG_Script.TextString[38])
            {
                Komunikat("NIE");
            }
            else
            {
                Komunikat(LG_Script.TextString[41]);
            }
        }

        //AnimOn:
        if (IdAnim == 1)
        {
            // Waits for AnimGo's fade to raise GUI_C[1] past 0.1, so the panel stays hidden during
            // the slide.
            if (GUI_C[1].a > 0.1f)
            {
                GUI.backgroundColor = GUI_C[1];
                if (GUI.Button(GUI_R[9], VideoName1, GUI_S[9]))
                {
                    // Selecting a title highlights its style and turns the other two black, all at
                    // full alpha, so a click during the fade shows those texts at once.
                    Name = VideoName1;
                    GUI_S[9].normal.textColor = new Color32(98, 184, 224, 255);
                    GUI_S[10].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI_S[11].normal.textColor = new Color32(0, 0, 0, 255);
                }
                if (GUI.Button(GUI_R[10], VideoName2, GUI_S[10]))
                {
                    Name = VideoName2;
                    GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI_S[10].normal.textColor = new Color32(98, 184, 224, 255);
                    GUI_S[11].normal.textColor = new Color32(0, 0, 0, 255);
                }
                if (GUI.Button(GUI_R[11], VideoName3, GUI_S[11]))
                {
                    Name = VideoName3;
                    GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI_S[10].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI_S[11].normal.textColor = new Color32(98, 184, 224, 255);
                }

                GUI.backgroundColor = GUI_C[2];
                GUI.Box(GUI_R[12], "", GUI_S[12]);

                GUI.backgroundColor = new Color(0, 0, 0, 0);
                GUI.Box(GUI_R[13], LG_Script.TextString[280], GUI_S[13]);

                GUI.backgroundColor = GUI_C[3];
                GUI.Box(GUI_R[15], "", GUI_S[15]);
                GUI.backgroundColor = GUI_C[4];
                // The bar width is recordVlogInterest[5] taken as a percentage of the track
                // GUI_R[15]. A value of 40 on a 300-pixel track draws 120 pixels; GUI_R[16]
                // supplies only position and height.
                GUI.Box(new Rect(GUI_R[16].x, GUI_R[16].y, guiFilm.recordVlogInterest[5] * GUI_R[15].width / 100, GUI_R[16].height), "", GUI_S[16]);

                GUI.backgroundColor = new Color(0, 0, 0, 0);
                GUI.Box(GUI_R[17], LG_Script.TextString[241], GUI_S[17]);
                GUI.backgroundColor = new Color(0, 0, 0, 0);
                GUI.Box(GUI_R[18], LG_Script.TextString[242] + " " + FilmyKulinarneLoncznie, GUI_S[18]);

                GUI.backgroundColor = GUI_C[1];
                // Confirming requires a selected title. guiFilm.Obliczenia(5) runs before AnimEnd
                // starts the confirm button's slide-out.
                if (GUI.Button(GUI_R[14], "", GUI_S[14]) && Name != "")
                {
                    guiFilm.Obliczenia(5);
                    AnimEnd = true;
                }
            }
        }
    }

    /// <summary>
    /// Called every frame while AnimON is set; etapAnimOn carries its progress from one frame to
    /// the next.
    /// </summary>
    void AnimGo()
    {
        //~~~~AnimOn~~~~
        if (etapAnimOn == 0)
        {
            // The working copy is rebuilt from all titles, so each run draws from the full list.
            Kulinarne_One_Nazwy.Clear();
            for (int i = 0; i < Kulinarne_Nazwy.Count; i++)
            {
                Kulinarne_One_Nazwy.Add(Kulinarne_Nazwy[i]);
            }
            // Integer Random.Range excludes the upper bound, so each index is valid while the copy
            // is non-empty. The list needs at least three titles, or the third draw indexes an
            // empty list. Remove deletes the first equal string, so duplicate titles can still be
            // drawn twice.
            int schowek = Random.Range(0, Kulinarne_One_Nazwy.Count);
            VideoName1 = Kulinarne_One_Nazwy[schowek];
            Kulinarne_One_Nazwy.Remove(Kulinarne_One_Nazwy[schowek]);
            schowek = Random.Range(0, Kulinarne_One_Nazwy.Count);
            VideoName2 = Kulinarne_One_Nazwy[schowek];
            Kulinarne_One_Nazwy.Remove(Kulinarne_One_Nazwy[schowek]);
            schowek = Random.Range(0, Kulinarne_One_Nazwy.Count);
            VideoName3 = Kulinarne_One_Nazwy[schowek];
            Kulinarne_One_Nazwy.Remove(Kulinarne_One_Nazwy[schowek]);
            // Because the integer upper bound is excluded, Rec is 3 to 6 and Edit is 3 to 7.
            guiFilm.Rec = Random.Range(0, 4) + 3;
            guiFilm.Edit = Random.Range(0, 5) + 3;
            Rec = guiFilm.Rec; Edit = guiFilm.Edit; Public = guiFilm.Public;
            // The first title is preselected, so confirm works without a click.
            Name = VideoName1;
            GUI_S[9].normal.textColor = new Color32(98, 184, 224, 255);
            etapAnimOn = 1;
        }
        else if (etapAnimOn == 1)
        {
            // The offset grows in proportion to itself, roughly multiplying by 1 + 10·deltaTime
            // each frame. At 60 frames per second that is about 1.167 per frame, so starting from
            // 1 it passes 230 after about 35 frames.
            przesun += (przesun * 10f) * Time.deltaTime;
            int i = 0;
            // Rects 0 to 8 are rebuilt from GUI_RS each frame, so only the current offset matters.
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 1;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 2;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 3;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 4;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 5;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 6;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 7;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 8;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);

            // The AnimPasek check makes this fire once per slide, and exit sets AnimPasek back to
            // false.
            if (przesun > Liczba_60__H && guiFilm.AnimPasek == false)//60.0499 // 60
            {
                guiFilm.AnimPasek = true;
            }

            // Past the scaled 230 threshold, guiFilm's rects 8 and 9 take new heights; exit
            // restores the 247 and 195 values.
            if (przesun > Liczba_230_H)//230
            {
                guiFilm.GUI_R[8] = new Rect(guiFilm.GUI_R[8].x, guiFilm.GUI_R[8].y, guiFilm.GUI_R[8].width, Liczba_280_H);//280
                guiFilm.GUI_R[9] = new Rect(guiFilm.GUI_R[9].x, guiFilm.GUI_R[9].y, guiFilm.GUI_R[9].width, Liczba_205_H);//205
                etapAnimOn = 2;
            }
        }
        else if (etapAnimOn == 2)
        {
            // Alpha rises by 4 per second, so the fade takes about a quarter second. Completion is
            // judged on GUI_C[2] alone.
            if (IdAnim == 1)
            {
                GUI_S[9].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[10].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[11].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[13].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[1] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[2] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[3] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[4] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[17].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[18].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                if (GUI_C[2].a >= 1)
                {
                    etapAnimOn = 0; AnimON = false;
                }
            }
            else if (IdAnim == 2)
            {
                // The second panel fades styles 13 and 17 to 21 instead of 9 to 11, with the same
                // end test on GUI_C[2].
                GUI_S[13].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[17].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[18].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[19].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[20].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[21].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[1] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[2] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[3] += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_C[4] += new Color(0, 0, 0, 4 * Time.deltaTime);
                if (GUI_C[2].a >= 1)
                {
                    etapAnimOn = 0; AnimON = false;
                }
            }
        }
    }

    /// <summary>
    /// Routes a caption or the NIE marker to a message on guiBack. When no message animation is
    /// running, it sets the text and starts one. Otherwise it swaps the text and restarts the
    /// running animation by setting time to 0.01, hiding guiBack's style 13 text and moving it back
    /// to the scaled start position. Unknown captions change nothing.
    /// </summary>
    void Komunikat(string czynnosc)
    {
        if (guiBack.AnimKomunikat == false)
        {
            // Both checks can pass, and the later one then wins, so a full video list is reported
            // over low experience. If neither holds, nothing is shown.
            if (czynnosc == LG_Script.TextString[38])
            {
                if (guiBack.real_exp < 2)
                {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.AnimKomunikat = true;
                }
                if (guiVideo.VideoList.Count >= 3)
                {
                    guiBack.KomunikatText = LG_Script.TextString[40];
                    guiBack.AnimKomunikat = true;
                }
            }
            else if (czynnosc == LG_Script.TextString[41])
            {
                guiBack.KomunikatText = LG_Script.TextString[24];
                guiBack.AnimKomunikat = true;
            }
            else if (czynnosc == LG_Script.TextString[48])
            {
                guiBack.KomunikatText = LG_Script.TextString[25];
                guiBack.AnimKomunikat = true;
            }
            else if (czynnosc == "NIE")
            {
                // The NIE case prefixes the message text with two slashes.
                guiBack.KomunikatText = "//" + LG_Script.TextString[26];
                guiBack.AnimKomunikat = true;
            }
        }
        else
        {
            if (czynnosc == LG_Script.TextString[38])
            {
                if (guiBack.real_exp < 2)
                {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.time = 0.01f;
                    guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    // The start position is -20 at 854 wide, scaled to the saved width.
                    guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
                }
                if (guiVideo.VideoList.Count >= 3)
                {
                    guiBack.KomunikatText = LG_Script.TextString[40];
                    guiBack.time = 0.01f;
                    guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
                }
            }
            else if (czynnosc == LG_Script.TextString[41])
            {
                guiBack.KomunikatText = LG_Script.TextString[24];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
            }
            else if (czynnosc == LG_Script.TextString[48])
            {
                guiBack.KomunikatText = LG_Script.TextString[25];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
            }
            else if (czynnosc == "NIE")
            {
                guiBack.KomunikatText = "//" + LG_Script.TextString[26];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
            }
        }
    }

    /// <summary>
    /// Runs after confirm. The button slides right with an offset that grows by 14 times itself per
    /// second, and once the offset exceeds the button's width the slide stops and hands over to
    /// exit.
    /// </summary>
    void AnimEndVoid()
    {
        przesunEnd += (przesunEnd * 14f) * Time.deltaTime;
        GUI_R[14] = new Rect(GUI_RS[14].x + przesunEnd, GUI_RS[14].y, GUI_RS[14].width, GUI_RS[14].height);
        // GUI_R[14].width equals GUI_RS[14].width, because only x changes in this slide.
        if (przesunEnd > GUI_R[14].width)
        {
            AnimEnd = false;
            exiT = true;
        }
    }

    /// <summary>
    /// Stage of exit: 0 fades the cover in, 1 resets everything in a single frame, and 2 fades the
    /// cover out.
    /// </summary>
    public int etapExit;
    void exit()
    {
        if (etapExit == 0)
        {
            // Both cover tints rise by 5 per second. Stage 1 starts only once both alphas exceed
            // 1, and each is clamped back to 1 at that point.
            guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);
            guiFilm.GUI_C[3] += new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a > 1)
            {
                if (guiFilm.GUI_C[3].a > 1)
                {
                    guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);
                    guiFilm.GUI_C[3] = new Color(guiFilm.GUI_C[3].r, guiFilm.GUI_C[3].g, guiFilm.GUI_C[3].b, 1);
                    etapExit = 1;
                }
            }
        }
        else if (etapExit == 1)
        {
            // This stage runs while the cover is opaque, so the jumps in alpha and position happen
            // behind it.
            guiFilm.GUI_C[0] = new Color(guiFilm.GUI_C[0].r, guiFilm.GUI_C[0].g, guiFilm.GUI_C[0].b, 0);
            guiFilm.GUI_C[1] = new Color(guiFilm.GUI_C[1].r, guiFilm.GUI_C[1].g, guiFilm.GUI_C[1].b, 0);
            guiFilm.GUI_C[2] = new Color(guiFilm.GUI_C[2].r, guiFilm.GUI_C[2].g, guiFilm.GUI_C[2].b, 0);
            GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0);
            guiFilm.GUI_S[1].normal.textColor = new Color(guiFilm.GUI_S[1].normal.textColor.r, guiFilm.GUI_S[1].normal.textColor.g, guiFilm.GUI_S[1].normal.textColor.b, 0);
            guiFilm.GUI_S[2].normal.textColor = new Color(guiFilm.GUI_S[2].normal.textColor.r, guiFilm.GUI_S[2].normal.textColor.g, guiFilm.GUI_S[2].normal.textColor.b, 0);
            guiFilm.GUI_S[3].normal.textColor = new Color(guiFilm.GUI_S[3].normal.textColor.r, guiFilm.GUI_S[3].normal.textColor.g, guiFilm.GUI_S[3].normal.textColor.b, 0);
            guiFilm.GUI_S[4].normal.textColor = new Color(guiFilm.GUI_S[4].normal.textColor.r, guiFilm.GUI_S[4].normal.textColor.g, guiFilm.GUI_S[4].normal.textColor.b, 0);
            GUI_S[0].normal.textColor = new Color(GUI_S[0].normal.textColor.r, GUI_S[0].normal.textColor.g, GUI_S[0].normal.textColor.b, 0);
            GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r, GUI_S[1].normal.textColor.g, GUI_S[1].normal.textColor.b, 0);
            GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r, GUI_S[2].normal.textColor.g, GUI_S[2].normal.textColor.b, 0);
            GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, 0);
            GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 0);
            GUI_S[5].normal.textColor = new Color(GUI_S[5].normal.textColor.r, GUI_S[5].normal.textColor.g, GUI_S[5].normal.textColor.b, 0);
            GUI_S[6].normal.textColor = new Color(GUI_S[6].normal.textColor.r, GUI_S[6].normal.textColor.g, GUI_S[6].normal.textColor.b, 0);
            GUI_S[7].normal.textColor = new Color(GUI_S[7].normal.textColor.r, GUI_S[7].normal.textColor.g, GUI_S[7].normal.textColor.b, 0);
            GUI_S[8].normal.textColor = new Color(GUI_S[8].normal.textColor.r, GUI_S[8].normal.textColor.g, GUI_S[8].normal.textColor.b, 0);
            //wyzerowanie:
            guiFilm.raz = 0;
            // przesun is reset before the rects below use it, so they return to rest plus one
            // pixel, the value the next slide grows from.
            przesun = 1;
            // Restores the guiFilm heights that AnimGo changed at its 230 threshold.
            guiFilm.GUI_R[8] = new Rect(guiFilm.GUI_R[8].x, guiFilm.GUI_R[8].y, guiFilm.GUI_R[8].width, Liczba_247_H);//247
            guiFilm.GUI_R[9] = new Rect(guiFilm.GUI_R[9].x, guiFilm.GUI_R[9].y, guiFilm.GUI_R[9].width, Liczba_195_H);//195
            // Returns AnimGo to its setup stage for the next run.
            etapAnimOn = 0;
            //Gui ---3 ekran --->
            //~GUI_R
            int i = 0;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 1;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 2;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 3;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 4;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 5;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 6;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 7;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 8;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
            i = 1;
            // Zeroing these alphas hides the choice panel again until the next fade lifts GUI_C[1]
            // past 0.1.
            GUI_C[1] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 0);
            i = 2;
            GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 0);
            i = 3;
            GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 0);
            i = 4;
            GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 0);
            i = 9;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 10;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 11;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 13;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 17;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 18;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 19;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 20;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 21;
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
            i = 12;
            guiFilm.GUI_S[i].normal.textColor = new Color(guiFilm.GUI_S[i].normal.textColor.r, guiFilm.GUI_S[i].normal.textColor.g, guiFilm.GUI_S[i].normal.textColor.b, 0);
            i = 13;
            guiFilm.GUI_S[i].normal.textColor = new Color(guiFilm.GUI_S[i].normal.textColor.r, guiFilm.GUI_S[i].normal.textColor.g, guiFilm.GUI_S[i].normal.textColor.b, 0);
            i = 14;
            guiFilm.GUI_S[i].normal.textColor = new Color(guiFilm.GUI_S[i].normal.textColor.r, guiFilm.GUI_S[i].normal.textColor.g, guiFilm.GUI_S[i].normal.textColor.b, 0);
            i = 15;
            guiFilm.GUI_S[i].normal.textColor = new Color(guiFilm.GUI_S[i].normal.textColor.r, guiFilm.GUI_S[i].normal.textColor.g, guiFilm.GUI_S[i].normal.textColor.b, 0);

            //Zmienna Karierowa:::
            guiFilm.skala = Liczba_839_W;//839
            //ALL
            guiFilm.AnimPasek = false;
            guiFilm.input = false;
            guiFilm.menuID = 0;//Rysowanie menu dla pasków
            guiFilm.GUI_R[5] = guiFilm.GUI_RS[5];//Suwak Pozytywnych komentarzy
            guiFilm.przesunRedBlockDelay = 0;

            guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0);
            guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1);//Pierwszy Ekran 
            guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];//Oko

            guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];//Znajemni karieraowi
            i = 10;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(guiUpBelka.GUI_S[i].normal.textColor.r, guiUpBelka.GUI_S[i].normal.textColor.g, guiUpBelka.GUI_S[i].normal.textColor.b, 1);
            i = 11;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(guiUpBelka.GUI_S[i].normal.textColor.r, guiUpBelka.GUI_S[i].normal.textColor.g, guiUpBelka.GUI_S[i].normal.textColor.b, 0);
            i = 12;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(guiUpBelka.GUI_S[i].normal.textColor.r, guiUpBelka.GUI_S[i].normal.textColor.g, guiUpBelka.GUI_S[i].normal.textColor.b, 0);

            guiUpBelka.GUI_S[2].normal.textColor = new Color(guiUpBelka.GUI_S[2].normal.textColor.r, guiUpBelka.GUI_S[2].normal.textColor.g, guiUpBelka.GUI_S[2].normal.textColor.b, 1);
            guiUpBelka.GUI_S[3].normal.textColor = new Color(guiUpBelka.GUI_S[3].normal.textColor.r, guiUpBelka.GUI_S[3].normal.textColor.g, guiUpBelka.GUI_S[3].normal.textColor.b, 1);
            guiUpBelka.GUI_S[4].normal.textColor = new Color(guiUpBelka.GUI_S[4].normal.textColor.r, guiUpBelka.GUI_S[4].normal.textColor.g, guiUpBelka.GUI_S[4].normal.textColor.b, 1);
            i = 10;
            guiUpBelka.GUI_S[i].normal.textColor = new Color(1, 1, 1, 1);
            guiUpBelka.GUI_C[2] = new Color(guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b, 1);
            guiUpBelka.GUI_C[3] = new Color(guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b, 1);
            guiUpBelka.GUI_C[4] = new Color(guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b, 1);
            guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0);//Naglowek

            //Clean Animacji

            guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
            guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);


            guiUpBelka.GUI_R[3] = guiUpBelka.GUI_RS[3];//TV Head

            // guiUpBelka's header texts are set back from the language table, and LastName is
            // cleared.
            guiUpBelka.CenterName = LG_Script.TextString[4];
            guiUpBelka.ToName = LG_Script.TextString[8];
            guiUpBelka.LastName = "";

            GUI_S[19].normal.textColor = new Color32(0, 0, 0, 0);
            GUI_S[21].normal.textColor = new Color32(98, 184, 224, 0);

            guiVideo.Off = false;
            guiVideo.On = true;
            guiVideo.offAll = false;

            guiUpBelka.On = true;

            // The value is 370 at 854 wide, scaled to the saved width.
            guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat("Screen.w") / 854;//370
            guiAnimDrzewko.przesunPrzycisk = 1;
            guiAnimDrzewko.kariera = false;
            guiAnimDrzewko.etapKariera = 0;
            // Returns the confirm button to rest plus one pixel and gives AnimEndVoid a nonzero
            // start for the next confirm.
            przesunEnd = 1;
            GUI_R[14] = new Rect(GUI_RS[14].x + przesunEnd, GUI_RS[14].y, GUI_RS[14].width, GUI_RS[14].height);
            // The values drawn in AnimGo's setup reach guiVideo here.
            guiVideo.Rec = Rec;
            guiVideo.Edit = Edit;
            guiVideo.Public = Public;
            if (IdAnim == 1)
            {
                // Name must still hold the chosen title here, because it is cleared below. The
                // video name is a random activity phrase, a space and the title.
                guiVideo.Nazwa = Kulinarne_Nazwy_Czynnosci[Random.Range(0, Kulinarne_Nazwy_Czynnosci.Count)] + " " + Name;//Languages::


                guiVideo.Kategoria = LG_Script.TextString[280];
                // Interest drops by 15 to 34, since the upper bound is excluded, and is clamped at
                // 0. From 20, a drop of 30 leaves 0.
                guiFilm.recordVlogInterest[5] -= Random.Range(15, 35);
                if (guiFilm.recordVlogInterest[5] < 0)
                {
                    guiFilm.recordVlogInterest[5] = 0;
                }
                FilmyKulinarneLoncznie += 1;
            }
            guiVideo.NewVideo = true;

            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 0);
            GUI_S[10].normal.textColor = new Color32(0, 0, 0, 0);
            GUI_S[11].normal.textColor = new Color32(0, 0, 0, 0);

            // Clearing IdAnim closes the choice panel, and emptying Name keeps confirm inactive
            // until a title is chosen again.
            IdAnim = 0;
            Name = "";
            etapExit = 2;
        }
        else if (etapExit == 2)
        {
            // The cover fades out at 5 per second. Both alphas must fall below 0 before they are
            // clamped to 0 and exit stops.
            guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            guiFilm.GUI_C[3] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a < 0)
            {
                if (guiFilm.GUI_C[3].a < 0)
                {
                    guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                    guiFilm.GUI_C[3] = new Color(guiFilm.GUI_C[3].r, guiFilm.GUI_C[3].g, guiFilm.GUI_C[3].b, 0);
                    etapExit = 0;
                    exiT = false;
                }
            }
        }
    }

    /// <summary>
    /// Runs once per request: Update calls it while sprawdz is set, and it clears the flag at the
    /// end. Boxes 0, 2 and 4 take their active background when the matching button's caption is
    /// TextString[38] and their focused background otherwise. The matching button text turns green
    /// or red.
    /// </summary>
    void Sprawdzanie()
    {
        //=?:
        if (czynnosc1 == LG_Script.TextString[38])
        {
            GUI_S[0].normal.background = GUI_S[0].active.background;
            GUI_S[6].normal.textColor = new Color32(81, 176, 85, 255);
        }
        else { GUI_S[0].normal.background = GUI_S[0].focused.background; GUI_S[6].normal.textColor = new Color32(243, 68, 56, 255); }

        if (czynnosc2 == LG_Script.TextString[38])
        {
            GUI_S[2].normal.background = GUI_S[2].active.background; GUI_S[7].normal.textColor = new Color32(81, 176, 85, 255);
        }
        else { GUI_S[2].normal.background = GUI_S[2].focused.background; GUI_S[7].normal.textColor = new Color32(243, 68, 56, 255); }

        if (czynnosc3 == LG_Script.TextString[38])
        {
            GUI_S[4].normal.background = GUI_S[4].active.background;
            GUI_S[8].normal.textColor = new Color32(81, 176, 85, 255);
        }
        else { GUI_S[4].normal.background = GUI_S[4].focused.background; GUI_S[8].normal.textColor = new Color32(243, 68, 56, 255); }

        sprawdz = false;
    }
}
