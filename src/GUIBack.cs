/*
 * Draws the main game screen with Unity's immediate-mode GUI and animates its HUD. Start converts
 * every rectangle, font size and content offset from an 854x480 layout to the screen size stored
 * in PlayerPrefs. It keeps the scaled rectangles in GUI_RS as base values. Update eases the shown
 * experience, energy, coins and subscribers toward their targets, opens the message window on
 * Escape and raises a one-time notice at 100 subscribers. OnGUI calls the other panels' SGUI
 * methods in a fixed order, with the Miasto and Odpoczynek flags choosing the screen, and draws
 * the HUD last.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIBack : MonoBehaviour {

    public GUIUpBelka guiUpBelka;
    public GUIKariera guiKariera;
    public GUIFilm guiFilm;
    public GUIVideo guiVideo;
    public GUIGra guiGra;
    public TubeStim tubeSteam;
    public Miasto miasto;
    public Odpoczynek odpoczynek;
    public Powiadomienia guiPowiadomienia;
    public CentrumPowiadomien guiCentrumPowiadomien;
    public OknoKomunikatu oknoKomunikatu;
    public BugRaport bugRaport;
    public BractwoW bractwoW;
    public CP_NewList cp_NewList;
    public Powiadomienia powiadomienie;
    public Sklep sklep;

    /// <summary>
    /// Rectangles authored in 854x480 units. Start replaces each with its screen-scaled, shifted
    /// version, and entries 8, 9 and 13 are rewritten every frame from GUI_RS.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Scaled copies of GUI_R taken once in Start. The exp bar, the energy bar and the sliding text
    /// compute their current rect from these, so they must keep their Start values.
    /// </summary>
    public List<Rect> GUI_RS;
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// GUI_S_Size and GUI_SA hold each style's authored font size and content offset. They are
    /// saved before scaling so that the scaling always starts from the authored values.
    /// </summary>
    public List<int> GUI_S_Size;
    public List<Vector2> GUI_SA;
    public List<Color> GUI_C;

    public string nazwa;
    /// <summary>
    /// suby and monety are targets. liczSuby and liczmonety are the values the HUD shows, and they
    /// trail the targets in Update.
    /// </summary>
    public float suby = 0;
    public float monety = 0;
    public int filmy;
    public int dni;
    public float WszystkiWyswietlenia;
    public float ZarobionoWSumia;
    public float liczSuby;
    public float liczmonety;
    public int max_exp;
    /// <summary>
    /// now_exp is the target for bar 8 and licz_exp is its shown value, with max_exp as the full
    /// bar.
    /// </summary>
    public float now_exp;
    public float licz_exp;
    public float real_exp;
    public int max_ener;
    /// <summary>
    /// When now_ener exceeds max_ener, Update moves the excess into NowyLvlExp.
    /// </summary>
    public float now_ener;
    public float licz_ener;
    public float NowyLvlExp = 0;

    public Rect wartosc;
    public Rect wynik;

    public float Pitagoras;

    public float textScale;

    /// <summary>
    /// These flags choose what OnGUI draws. Either one hides the main view, and Escape is ignored
    /// while either is set.
    /// </summary>
    public bool Miasto = false;
    public bool Odpoczynek = false;

    GameObject LG;
    Languages LG_Script;

    public string KomunikatText;
    public bool AnimKomunikat;
    /// <summary>
    /// Horizontal offset of the text in GUI_R[13]. It starts 25 reference pixels to the left,
    /// scaled to the width, and decays to zero.
    /// </summary>
    public float PrzesunNapis;
    public float time;

    public float timeOnEnd;
    public bool AnimOnEnd;
    public int etapOnEnd;

    /// <summary>
    /// One-shot flag so that the 100-subscriber notice is raised only once.
    /// </summary>
    public bool List_100_subow;

    public skala Skala;

    // Use this for initialization
    void Start () {
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        nazwa = PlayerPrefs.GetString("PlayerName");
        
        // Example: on a screen 1708 pixels wide the start offset is -50.
        PrzesunNapis = -25f * PlayerPrefs.GetFloat("Screen.w") / 854f;

        // The authored values must be stored before the loops below overwrite font sizes and
        // content offsets.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }
        for(int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        // Screen diagonal in pixels. The 979.6509 used below is the diagonal of 854x480 (the
        // square root of 854² + 480²), so fonts scale with the ratio of the two diagonals.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
        for (int i = 0; i < GUI_R.Count;i++)
        {
            // Screen width divided by 854/x equals width × x / 854, so x = 427 on a 1708 width
            // gives 854. An x of 0 makes wynik.x infinite, so the result is 0 and zero coordinates
            // stay zero.
            wynik.x = 854f / GUI_R[i].x;
            wynik.y = 480f / GUI_R[i].y;
            wynik.width = 854f / GUI_R[i].width;
            wynik.height = 480f / GUI_R[i].height;
            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
            GUI_R[i] = wartosc;
            // Then shifts each rect by przesunPosition. PlayerPrefs.GetFloat returns 0 for a
            // missing key, which would also collapse every rect to zero size.
            GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Example: a 14-point style on 1708x960 (diagonal about 1959.3) becomes 28. The int
            // cast truncates any fraction.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // The copies are taken after the shift, so GUI_RS holds the final screen positions.
        for (int i = 0; i < GUI_R.Count; i++)
            GUI_RS.Add(GUI_R[i]);

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Offsets scale by width and by height separately, unlike fonts, which scale by the
            // diagonal.
            GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
        }
            
        this.enabled = false;
        this.enabled = true;

    }
	
	// Update is called once per frame
	void Update () {
        // Escape only acts while GUI_C[6] is fully opaque and the main view is showing.
        if (GUI_C[6].a >= 1f && !Odpoczynek && !Miasto)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // The title is string 170 and the body is strings 172–177 joined by newlines. The
                // right label is 178 and the left is 179. ON shows the window.
                int i = 170;
                oknoKomunikatu.Tytul = LG_Script.TextString[i];
                oknoKomunikatu.Tresc = LG_Script.TextString[i + 2] + "\n" + LG_Script.TextString[i + 3] + "\n" + LG_Script.TextString[i + 4] + "\n" + LG_Script.TextString[i + 5] + "\n"
                    + LG_Script.TextString[i + 6] + "\n" + LG_Script.TextString[i + 7] + "\n";
                oknoKomunikatu.Prawy = LG_Script.TextString[i + 8];
                oknoKomunikatu.Lewy = LG_Script.TextString[i + 9];
                oknoKomunikatu.ON = true;
            }
        }
        if(AnimKomunikat)
        {
            AnimKomunikatu();
        }
        // The shown experience jumps up at once but drains down at max_exp/2 per second. max_exp/2
        // is integer division, so a max_exp of 100 drains 50 per second and empties a full bar in
        // 2 s.
        if(licz_exp <= now_exp)
        {
            licz_exp = now_exp;
            // Bar width is base width × fill ratio, so 60 of 100 on a 200-pixel bar gives 120.
            GUI_R[8] = new Rect(GUI_R[8].x, GUI_R[8].y, GUI_RS[8].width * licz_exp / max_exp, GUI_R[8].height);
        }
        else if(licz_exp > now_exp)
        {
            licz_exp -= max_exp / 2 * Time.deltaTime;
            GUI_R[8] = new Rect(GUI_R[8].x, GUI_R[8].y, GUI_RS[8].width * licz_exp / max_exp, GUI_R[8].height);
        }
        // Within 0.1 of the target, the shown value snaps to it so the drain doesn't crawl. The
        // width is recomputed only when the bar isn't at its full base width.
        if(now_exp > licz_exp - 0.1f && now_exp < licz_exp + 0.1f && now_exp != licz_exp)
        {
            licz_exp = now_exp;
            if(GUI_R[8].width != GUI_RS[8].width)
            {
                GUI_R[8] = new Rect(GUI_R[8].x, GUI_R[8].y, GUI_RS[8].width * licz_exp / max_exp, GUI_R[8].height);
            }
        }

        // Energy above the cap is carried into NowyLvlExp, so 12 of 10 adds 2 and leaves now_ener
        // at 10.
        if(now_ener > max_ener)
        {
            NowyLvlExp += now_ener - max_ener;
            now_ener = max_ener;
        }
        // Unlike experience, energy rises gradually at max_ener/2 per second (integer division)
        // and falls at once.
        if(licz_ener < now_ener)
        {
            licz_ener += max_ener / 2 * Time.deltaTime;
            GUI_R[9] = new Rect(GUI_R[9].x, GUI_R[9].y, GUI_RS[9].width * licz_ener / max_ener, GUI_R[9].height);
        }
        else if(licz_ener >= now_ener)
        {
            licz_ener = now_ener;
            GUI_R[9] = new Rect(GUI_R[9].x, GUI_R[9].y, GUI_RS[9].width * licz_ener / max_ener, GUI_R[9].height);
        }


        // Values are compared as three-decimal strings, so easing stops once they match at that
        // precision. Each frame closes 6 × deltaTime of the gap, about a tenth at 60 fps, so the
        // count slows near the target.
        if (liczmonety.ToString("f3") != monety.ToString("f3"))
        {
            if (liczmonety <= monety)
                liczmonety += (monety - liczmonety) * 6 * Time.deltaTime;
            else
                liczmonety -= (liczmonety - monety) * 6 * Time.deltaTime;
        }
        if (liczSuby.ToString("f3") != suby.ToString("f3"))
        {
            if (liczSuby <= suby)
                liczSuby += (suby - liczSuby) * 6 * Time.deltaTime;
            else
                liczSuby -= (liczSuby - suby) * 6 * Time.deltaTime;
        }


        // The notice waits while powiadomienie.NewInfo is set. Then it fires once: it marks a
        // message, increments the queue and posts news item 1.
        if(!List_100_subow && suby >= 100f && !powiadomienie.NewInfo)
        {
            List_100_subow = true;
            powiadomienie.Wiadomosc = true;
            powiadomienie.kolejka ++;
            cp_NewList.NewsPierwszeWideo(1, null, null);
        }

    }
    void OnGUI()
    {
        // Aspect ratios are compared to cover either the left and right margins (guir.x wide) or
        // the top and bottom margins (guir.y high). The buttons have an alpha-0 background, so
        // their fill is invisible.
        if (Skala.proporcjeStart < Skala.proporcjeNew)
        {
            GUI.backgroundColor = new Color(1, 1, 1, 0);
            GUI.Button(new Rect(0, 0, Skala.guir.x, Skala.guir.height), string.Empty);
            GUI.Button(new Rect(Screen.width - Skala.guir.x, 0, Skala.guir.x, Skala.guir.height), string.Empty);
        }
        if (Skala.proporcjeStart > Skala.proporcjeNew)
        {
            GUI.backgroundColor = new Color(1, 1, 1, 0);
            GUI.Button(new Rect(0, 0, Skala.guir.width, Skala.guir.y), string.Empty);
            GUI.Button(new Rect(0, Screen.height - Skala.guir.y, Skala.guir.width, Skala.guir.y), string.Empty);
        }
        // While oknoKomunikatu.Stop is set, its two choice buttons are drawn offset by GUI_R[5]. A
        // click registers only if the other side isn't already chosen and PozycjaY is at most 1.
        if (oknoKomunikatu.Stop)
        {

            GUI.backgroundColor = oknoKomunikatu.GUI_C[3];
            if (GUI.Button(new Rect(oknoKomunikatu.GUI_R[3].x + oknoKomunikatu.GUI_R[5].x, oknoKomunikatu.GUI_R[3].y + oknoKomunikatu.GUI_R[5].y,
                oknoKomunikatu.GUI_R[3].width, oknoKomunikatu.GUI_R[3].height), string.Empty + oknoKomunikatu.Lewy, oknoKomunikatu.GUI_S[3]))
            {
                if (!oknoKomunikatu.P && oknoKomunikatu.PozycjaY <= 1f)
                    oknoKomunikatu.L = true;
            }

            GUI.backgroundColor = oknoKomunikatu.GUI_C[4];
            if (GUI.Button(new Rect(oknoKomunikatu.GUI_R[4].x + oknoKomunikatu.GUI_R[5].x, oknoKomunikatu.GUI_R[4].y + oknoKomunikatu.GUI_R[5].y, 
                oknoKomunikatu.GUI_R[4].width, oknoKomunikatu.GUI_R[4].height), string.Empty + oknoKomunikatu.Prawy, oknoKomunikatu.GUI_S[4]))
            {
                if (!oknoKomunikatu.L && oknoKomunikatu.PozycjaY <= 1f)
                    oknoKomunikatu.P = true;
            }

            // This full-screen button follows the two choice buttons, so those get their clicks
            // first. It then takes the remaining clicks before any control drawn later in OnGUI.
            GUI.backgroundColor = new Color(1, 1, 1, 0);
            GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, oknoKomunikatu.GUI_S[6]);
            



        }
        // && binds tighter than ||, so this reads (Anim && On) || OFF.
        if (guiCentrumPowiadomien.Anim && guiCentrumPowiadomien.On || guiCentrumPowiadomien.OFF)
            guiCentrumPowiadomien.SGUI();
            
        // The brotherhood and shop panels are drawn only while their alpha is above zero.
        if(Miasto)
        {
            miasto.SGUI();
            if (bractwoW.GUI_C[2].a > 0f)
                bractwoW.SGUI();
            if (sklep.GUI_C[1].a > 0f)
                sklep.SGUI();
        }
        if(Odpoczynek)
            odpoczynek.SGUI();

        // With no videos and GUI_C[6] visible, the main view shows string 2 (pushed down by
        // newlines) when filmy is 0 or less. Otherwise it shows three stat lines spaced 1.4 ×
        // GUI_R[10].height apart.
        if (!Miasto && !Odpoczynek)
        {
            GUI.backgroundColor = GUI_C[0];
            GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);
            if (guiVideo.VideoList.Count == 0)
            {
                if (GUI_C[6].a > 0)
                {
                    if (filmy <= 0)
                    {
                        GUI.backgroundColor = GUI_C[6];
                        GUI.Box(GUI_R[11], "\n\n\n\n\n\n\n" + LG_Script.TextString[2], GUI_S[11]);
                    }
                    else
                    {
                        GUI.backgroundColor = new Color(0, 0, 0, 0);
                        GUI.Box(new Rect(GUI_R[11].x, GUI_R[11].y, GUI_R[11].width, GUI_R[11].height), LG_Script.TextString[13] + ": " + filmy, GUI_S[11]);
                        GUI.Box(new Rect(GUI_R[11].x, GUI_R[11].y + GUI_R[10].height * 1.4f, GUI_R[11].width, GUI_R[11].height), LG_Script.TextString[14] + ": " + IxsaNia.TubeTycoon.ZamianaStrukturyLiczby(WszystkiWyswietlenia), GUI_S[11]);
                        GUI.Box(new Rect(GUI_R[11].x, GUI_R[11].y + GUI_R[10].height * 1.4f * 2, GUI_R[11].width, GUI_R[11].height), LG_Script.TextString[15] + ": " + IxsaNia.TubeTycoon.ZamianaStrukturyLiczby(ZarobionoWSumia), GUI_S[11]);

                    }
                }
            }
        }
        // The top bar is drawn only while GUI_C[7] isn't fully opaque.
        if(GUI_C[7].a < 1f && !Odpoczynek)
        {
            guiUpBelka.SGUI();
        }
        guiCentrumPowiadomien.SButton();

        // Calls run in paint order, so each panel appears over the ones drawn before it.
        if (!Miasto && !Odpoczynek)
        {
            if (guiKariera.GUI_C[0].a > 0.01f)
                guiKariera.SGUI();

            if (guiFilm.GUI_C[1].a > 0.01f)
                guiFilm.SGUI();
            if(guiVideo.VideoList.Count > 0)
            {
                guiVideo.SGUI();
            }
            // guiGra and tubeSteam switch at przesunSlot = 340 reference pixels scaled by height,
            // which is 680 on a 960-pixel screen. At exactly that value both are drawn.
            if (guiGra.GUI_S[0].normal.textColor.a > 0f && tubeSteam.przesunSlot <= 340f * PlayerPrefs.GetFloat("Screen.h") / 480f)
                guiGra.SGUI();

            if (tubeSteam.przesunSlot >= 340f * PlayerPrefs.GetFloat("Screen.h") / 480f)
                tubeSteam.SGUI();
            if (guiCentrumPowiadomien.CP)
                guiCentrumPowiadomien.CP_List();

            guiPowiadomienia.SGUI();
        }
        // The message window is drawn only while its rect sits above its base y.
        if (oknoKomunikatu.GUI_R[0].y < oknoKomunikatu.GUI_RS[0].y)
            oknoKomunikatu.SGUI();

        // The HUD is painted last so it covers the panels. Odpoczynek hides all of it except box
        // 12.
        GUI.backgroundColor = GUI_C[7];
        GUI.Box(GUI_R[12], string.Empty, GUI_S[12]);
        if (!Odpoczynek)
        {
            bugRaport.SGUI();
            GUI.Box(GUI_R[13], string.Empty + KomunikatText, GUI_S[13]);
            GUI.backgroundColor = GUI_C[3];
            GUI.Box(GUI_R[8], string.Empty, GUI_S[8]);//PasekExp
            GUI.backgroundColor = GUI_C[5];
            // Box 10 is drawn before box 9, whose width Update animates, so 9 fills over 10.
            GUI.Box(GUI_R[10], string.Empty, GUI_S[10]);//PasekEnergii
            GUI.backgroundColor = GUI_C[4];
            GUI.Box(GUI_R[9], string.Empty, GUI_S[9]);//Pasek Energii
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], string.Empty, GUI_S[1]);//NazwaZIkonami
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(GUI_R[7], string.Empty, GUI_S[7]);//NazwaZIkonami
            GUI.Box(GUI_R[2], string.Empty + nazwa, GUI_S[2]);//NazwaPostaci
            GUI.Box(GUI_R[3], string.Empty + IxsaNia.TubeTycoon.ZamianaStrukturyLiczby(liczSuby), GUI_S[3]);
            GUI.Box(GUI_R[4], string.Empty + IxsaNia.TubeTycoon.ZamianaStrukturyLiczby(liczmonety) + " $", GUI_S[4]);
            GUI.Box(GUI_R[5], string.Empty + filmy, GUI_S[5]);
            GUI.Box(GUI_R[6], string.Empty + dni, GUI_S[6]);
        }
}
    /// <summary>
    /// Runs each frame while AnimKomunikat is set. For the first 2 seconds of time it slides text
    /// 13 in and fades it in. After that it fades the text out, then resets the offset, rect, flag
    /// and timer so the next message replays the animation.
    /// </summary>
    void AnimKomunikatu()
    {
        time += 1f * Time.deltaTime;
        if(time > 0.01f && time < 2f)
        {
            // The offset decays toward zero, at most all of it in a frame, so the text settles at
            // its base x.
            PrzesunNapis -= PrzesunNapis * Mathf.Min(1f, (20f  * PlayerPrefs.GetFloat("Screen.w") / 854f) * Time.deltaTime);
            // Alpha rises 5 per second, so the text is fully visible after 0.2 s, then it is
            // clamped to 1.
            if (GUI_S[13].normal.textColor.a < 1)
                GUI_S[13].normal.textColor += new Color(0, 0, 0, 5 * Time.deltaTime);
            else
                GUI_S[13].normal.textColor = new Color(GUI_S[13].normal.textColor.r, GUI_S[13].normal.textColor.g, GUI_S[13].normal.textColor.b, 1f);
            // Position is base x plus the offset, so this depends on GUI_RS having been filled in
            // Start.
            GUI_R[13] = new Rect(GUI_RS[13].x + PrzesunNapis, GUI_RS[13].y, GUI_RS[13].width, GUI_RS[13].height);
        }
        if(time > 2f)
        {
            // Fades out at the same rate of 5 per second. Only once alpha reaches 0 does the reset
            // below happen.
            if (GUI_S[13].normal.textColor.a > 0)
                GUI_S[13].normal.textColor -= new Color(0, 0, 0, 5 * Time.deltaTime);
            else
            {
                GUI_S[13].normal.textColor = new Color(GUI_S[13].normal.textColor.r, GUI_S[13].normal.textColor.g, GUI_S[13].normal.textColor.b, 0f);
                PrzesunNapis = -25f * PlayerPrefs.GetFloat("Screen.w") / 854f;
                GUI_R[13] = new Rect(GUI_RS[13].x + PrzesunNapis, GUI_RS[13].y, GUI_RS[13].width, GUI_RS[13].height);
                AnimKomunikat = false;
                time = 0f;
            }
        }

    }

}
