/*
 * Runs the end-of-day rest screen: a fade to black, a summary of the day's money with a level-up
 * check, and, on a click, the step into the next day followed by a save to PlayerPrefs. Update
 * drives two cover-fade sequences that share the etapExit stage counter: toOdpoczynek goes into
 * the summary and toBiuro goes out of it. Update also runs the AnimON intro, whose postepOn
 * counter starts the experience check. SGUI draws the screen in each IMGUI pass from the GUI_R
 * rectangles, GUI_S styles and GUI_C tints, which Start scales once from an 854 by 480 layout.
 * Most lasting state lives in other components, mainly guiBack, which this class reads and
 * rewrites.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Odpoczynek : MonoBehaviour
{
    public GUIBack guiBack;
    public GUIKariera guiKariera;
    public GUIUpBelka guiUpBelka;
    public GUIVideo guiVideo;
    public GUIFilm guiFilm;
    public CentrumPowiadomien centrumPowiadomien;
    public ElemetyMask elemetyMask;
    public TubeStim TubeSteam;
    public BractwoW bractwoW;

    /// <summary>
    /// Layout rectangles entered for an 854 by 480 layout and rescaled in place by Start. Entries 1
    /// to 10 are moved during the animations, and SGUI reads up to index 14.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Resting positions of GUI_R, copied after scaling and before rects 2 to 5 are pushed off to
    /// the left. Every slide computes its rect from these, so they are the targets the animations
    /// return to.
    /// </summary>
    public List<Rect> GUI_RS;
    /// <summary>
    /// Styles used by the IMGUI calls. Their font sizes, content offsets and text alphas are
    /// changed in place, and indices up to 17 are used.
    /// </summary>
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Authored font sizes, captured before scaling so each style is scaled once from its original
    /// size.
    /// </summary>
    public List<int> GUI_S_Size;
    /// <summary>
    /// Authored content offsets, captured for the same reason as the font sizes.
    /// </summary>
    public List<Vector2> GUI_SA;
    /// <summary>
    /// Tints applied through GUI.backgroundColor. The alphas of entries 0, 11, 12 and 13 rise
    /// during AnimON and are set back to 0 when the day ends.
    /// </summary>
    public List<Color> GUI_C;

    /// <summary>
    /// Tip lines taken from the localized text table; one is picked per summary and drawn in
    /// GUI_R[14].
    /// </summary>
    public List<string> NapisDown;

    public int IdNapis;

    /// <summary>
    /// Only cleared in this class, when the entry fade ends.
    /// </summary>
    public bool ToOdpoczynek;
    /// <summary>
    /// Set by the click in SGUI and cleared when toBiuro's fade-out finishes.
    /// </summary>
    public bool ToBiuro;
    /// <summary>
    /// Stage of whichever fade sequence is active. Stage 0 raises the cover, stage 1 does one frame
    /// of work, and stage 2 lowers the cover and returns to 0. Both sequences use this counter, so
    /// they must not overlap; SGUI refuses the click while ToOdpoczynek is set.
    /// </summary>
    public int etapExit;

    public int Day;
    public int Lvl;
    public int Energia;
    /// <summary>
    /// MaxExpLvl and NowExp are rebuilt each frame in Update from guiBack.max_ener, now_ener and
    /// NowyLvlExp.
    /// </summary>
    public float MaxExpLvl;
    public float NowExp;
    public float nadwyzkaExp;
    public float ExpInNextLevel;
    public float MaxExpInNextLevel;
    /// <summary>
    /// Fill of the current level in percent. A value above 100 keeps UpdateExp set, so another
    /// level-up is tried on the next frame.
    /// </summary>
    public float ProcentLvl;
    public bool UpdateExp;

    /// <summary>
    /// Summary rows in the order SGUI draws them. put and czynsz are computed as negatives in
    /// toOdpoczynek, and suma becomes the next day's opening balance.
    /// </summary>
    public int popSaldo;
    public int nagrajGry;
    public int nagrajVlogi;
    public int inne;
    public int put;
    public int bractwo;
    public int tubeStim;
    public int czynsz;
    public int inne2;
    public int suma;

    /// <summary>
    /// Scratch values used only by Start's scaling loop.
    /// </summary>
    public Rect wartosc;
    public Rect wynik;
    /// <summary>
    /// Diagonal of the stored screen size, used to scale fonts.
    /// </summary>
    public float Pitagoras;
    public float textScale;

    /// <summary>
    /// Set in toOdpoczynek and cleared at the end of AnimON; while it is set, SGUI ignores clicks.
    /// </summary>
    public bool animOn;
    /// <summary>
    /// AnimON stage: 0 grows and fades in the day label, 1 slides the label up, 2 slides in the
    /// side boxes and fades in the summary.
    /// </summary>
    public int postepOn;
    public float przesun;
    public float przesunL;

    private GameObject LG;
    private Languages LG_Script;

    /// <summary>
    /// Scale applied around the centre of GUI_R[1]. At 0 the day label is invisible; AnimON grows
    /// it to 1.
    /// </summary>
    public float pomniejszPrzycisk;

    void Start()
    {
        // Needs a scene object named Languages that has a Languages component. GameObject.Find
        // returns null otherwise, and the next line would then throw.
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        // Example: a stored height of 960 gives 160 * 960 / 480 = 320 pixels of upward travel for
        // the day label.
        przesun = 160.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        przesunL = 500.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;

        // The originals are read before the scaling loop below, because that loop overwrites
        // fontSize on the shared GUIStyle objects.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        // For 854 by 480 this comes to about 979.65, the divisor used below, so fonts keep their
        // authored size at that resolution.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

        for (int i = 0; i < GUI_R.Count; i++)
        {
            // Each value is scaled by screen over reference using two divisions. For x = 427 on a
            // width of 1708, 854 / 427 = 2 and 1708 / 2 = 854. A zero coordinate gives an infinite
            // divisor, and the second division then returns 0, so zero stays zero.
            wynik.x = 854.0f / GUI_R[i].x;
            wynik.y = 480.0f / GUI_R[i].y;
            wynik.width = 854.0f / GUI_R[i].width;
            wynik.height = 480.0f / GUI_R[i].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[i] = wartosc;

            // The przesunPosition offset is added after scaling, so it is in screen pixels, not
            // reference units.
            GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Font size grows with the diagonal. Size 20 on a 1708 by 960 screen gives 20 * 1959.3
            // / 979.65 = 40, and the cast truncates toward zero.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // The snapshot is taken after scaling and offset, so GUI_RS holds the final resting
        // positions on screen.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            GUI_RS.Add(GUI_R[i]);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Offsets are scaled per axis from the originals in GUI_SA, never from values already
            // changed.
            GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854.0f, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480.0f);
        }

        // Rects 2 to 5 start shifted left by przesunL so they can slide in during animation stage
        // 2.
        GUI_R[2] = new Rect(GUI_RS[2].x - przesunL, GUI_RS[2].y, GUI_RS[2].width, GUI_RS[2].height);
        GUI_R[3] = new Rect(GUI_RS[3].x - przesunL, GUI_RS[3].y, GUI_RS[3].width, GUI_RS[3].height);
        GUI_R[4] = new Rect(GUI_RS[4].x - przesunL, GUI_RS[4].y, GUI_RS[4].width, GUI_RS[4].height);
        GUI_R[5] = new Rect(GUI_RS[5].x - przesunL, GUI_RS[5].y, GUI_RS[5].width, GUI_RS[5].height);

        // Slot i takes text entry 496 + i, so the length of the list set on the component decides
        // how many entries are read.
        for (int i = 0; i < NapisDown.Count; i++)
        {
            NapisDown[i] = LG_Script.TextString[496 + i];
        }
    }

    /// <summary>
    /// Writes progress to PlayerPrefs under fixed keys. Within this class it is called only from
    /// toBiuro, after the day has moved on.
    /// </summary>
    void Save()
    {
        PlayerPrefs.SetInt("LvLDoswiadczenie_##", Lvl);
        PlayerPrefs.SetFloat("Suby_##", guiBack.suby);
        PlayerPrefs.SetFloat("Monety_##", guiBack.monety);
        PlayerPrefs.SetInt("Filmy_##", guiBack.filmy);
        PlayerPrefs.SetInt("Dni_##", guiBack.dni);
        PlayerPrefs.SetFloat("WszystkiWyswietlenia_##", guiBack.WszystkiWyswietlenia);
        PlayerPrefs.SetFloat("ZarobionoWSumia_##", guiBack.ZarobionoWSumia);
        PlayerPrefs.SetInt("Max_Ener_##", guiBack.max_ener);
        PlayerPrefs.SetFloat("Now_Ener_##", guiBack.now_ener);
        PlayerPrefs.SetInt("KarieraH_##", guiUpBelka.karieraH);
        PlayerPrefs.SetInt("VlogiH_##", guiUpBelka.VlogiH);
        PlayerPrefs.SetInt("GryH_##", guiUpBelka.GryH);
        // Only the alpha of each IndexColor is stored, one key per list index, so the keys match
        // only while the lists keep their order.
        for (int i = 0; i < elemetyMask.IndexExp_Filmy.Count; i++)
        {
            PlayerPrefs.SetFloat("Kariera_IndexExp_Filmy_" + i, elemetyMask.IndexExp_Filmy[i].IndexColor.a);
        }
        for (int i = 0; i < elemetyMask.IndexExp_Inne.Count; i++)
        {
            PlayerPrefs.SetFloat("Kariera_IndexExp_Inne_" + i, elemetyMask.IndexExp_Inne[i].IndexColor.a);
        }
        for (int i = 0; i < elemetyMask.IndexExp_Gry.Count; i++)
        {
            PlayerPrefs.SetFloat("Kariera_IndexExp_Gry_" + i, elemetyMask.IndexExp_Gry[i].IndexColor.a);
        }
        PlayerPrefs.SetInt("Punkty_Expa_##", guiKariera.PunktyExpa);
        PlayerPrefs.SetInt("Nagrane_Gry_##", guiVideo.NagraneGry);
        PlayerPrefs.SetInt("Nagrane_Vlogi_##", guiVideo.NagraneVlogi);
        // Booleans are stored as 1 or 0 because PlayerPrefs has no bool type.
        if (guiVideo.firstVideo)
        {
            PlayerPrefs.SetInt("GuiVideo_FirstVideo_##", 1);
        }
        else
        {
            PlayerPrefs.SetInt("GuiVideo_FirstVideo_##", 0);
        }

        // Messages are keyed by list index. Type 0 stores sender, avatar name, like flag,
        // subscribers, day and list value. Type 3 stores the sender and its variable list with a
        // count. Any other type stores only its type.
        for (int i = 0; i < centrumPowiadomien.Wiadomosci.Count; i++)
        {
            if (centrumPowiadomien.Wiadomosci[i].IdTypListu == 0)
            {
                PlayerPrefs.SetString(i + "#_centrum_Uzytkownik_##", centrumPowiadomien.Wiadomosci[i].Uzytkownik);
                // Only the avatar object's name is written, not the object itself.
                PlayerPrefs.SetString(i + "#_centrum_Avatar_##", centrumPowiadomien.Wiadomosci[i].Avatar.name);

                if (centrumPowiadomien.Wiadomosci[i].Like)
                {
                    PlayerPrefs.SetInt(i + "#_centrum_Like_##", 1);
                }
                else
                {
                    PlayerPrefs.SetInt(i + "#_centrum_Like_##", 0);
                }

                PlayerPrefs.SetInt(i + "#_centrum_Suby_##", centrumPowiadomien.Wiadomosci[i].suby);
                PlayerPrefs.SetInt(i + "#_centrum_Dzien_##", centrumPowiadomien.Wiadomosci[i].dzien);
                PlayerPrefs.SetInt(i + "#_centrum_List_##", centrumPowiadomien.Wiadomosci[i].List);
                PlayerPrefs.SetInt(i + "#_centrum_IdTypListu_##", centrumPowiadomien.Wiadomosci[i].IdTypListu);
            }
            else
            {
                PlayerPrefs.SetInt(i + "#_centrum_IdTypListu_##", centrumPowiadomien.Wiadomosci[i].IdTypListu);

                if (centrumPowiadomien.Wiadomosci[i].IdTypListu == 3)
                {
                    PlayerPrefs.SetString(i + "#_centrum_Uzytkownik_##", centrumPowiadomien.Wiadomosci[i].Uzytkownik);
                    PlayerPrefs.SetInt(i + "#_Ilosc_Zmiennych_##", centrumPowiadomien.Wiadomosci[i].Zmienne.Count);

                    for (int j = 0; j < centrumPowiadomien.Wiadomosci[i].Zmienne.Count; j++)
                    {
                        PlayerPrefs.SetInt(i + "#_Zmienna_" + j + "_ID", centrumPowiadomien.Wiadomosci[i].Zmienne[j].Id);
                        PlayerPrefs.SetString(i + "#_Zmienna_" + j + "_Name", centrumPowiadomien.Wiadomosci[i].Zmienne[j].Text);
                    }
                }
            }
        }

        // The count tells a reader how many indexed message entries to read back.
        PlayerPrefs.SetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##", centrumPowiadomien.Wiadomosci.Count);

        TubeSteam.Save = true;

        for (int i = 0; i < guiFilm.recordVlogInterest.Count; i++)
        {
            PlayerPrefs.SetFloat("#_TubeTycoon_Vlogi_Zainteresowanie_" + i, guiFilm.recordVlogInterest[i]);
        }

        PlayerPrefs.SetInt("#_TubeTycoon_Vlogi_ProsteVlogiLoncznie", guiFilm.vlogi.ProsteVlogiLoncznie);
        PlayerPrefs.SetInt("#_TubeTycoon_Vlogi_CodzienneVlogiLoncznie", guiFilm.vlogi.CodzienneVlogiLoncznie);
        PlayerPrefs.SetInt("#_TubeTycoon_Tagi_InnyTagLocznie", guiFilm.tagi.Tag_InnyTagLocznie);
        PlayerPrefs.SetInt("#_TubeTycoon_Tagi_WlasnyTagLoncznie", guiFilm.tagi.Tag_WlasnyTagLoncznie);
        PlayerPrefs.SetInt("#_TubeTycoon_Sport_FilmyKulinarneLocznie", guiFilm.sport.FilmyKulinarneLoncznie);

        // The count is written ahead of the entries, so a reader knows how many indexed tag
        // entries follow.
        PlayerPrefs.SetInt("#_guiTagi_roponowane_NagrajTag.Count", guiFilm.tagi.Proponowane_NagrajTag.Count);
        for (int i = 0; i < guiFilm.tagi.Proponowane_NagrajTag.Count; i++)
        {
            PlayerPrefs.SetString("#_guiTagi_roponowane_NagrajTag" + i + "_Tutul", guiFilm.tagi.Proponowane_NagrajTag[i].Tytul);
            PlayerPrefs.SetInt("#_guiTagi_roponowane_NagrajTag" + i + "_IdTitle", guiFilm.tagi.Proponowane_NagrajTag[i].IdTitle);
            PlayerPrefs.SetString("#_guiTagi_roponowane_NagrajTag" + i + "_OdKogo", guiFilm.tagi.Proponowane_NagrajTag[i].OdKogo);
        }

        // Convert.ToInt32 turns true into 1 and false into 0.
        PlayerPrefs.SetInt("#_100_Widzow_List", System.Convert.ToInt32(guiBack.List_100_subow));
        PlayerPrefs.SetInt("#_partnershipON", System.Convert.ToInt32(TubeSteam.partnershipON));
        PlayerPrefs.SetInt("#_BractwoW_IleRazKupiono", bractwoW.IleRazKupiono);
        for (int i = 0; i < bractwoW.ZdolnosciBractwa.Count; i++)
        {
            PlayerPrefs.SetInt("Zdolnosc_Braztwa_" + i + "_Zdobyta", System.Convert.ToInt32(bractwoW.ZdolnosciBractwa[i].Zdobyta));
            PlayerPrefs.SetInt("Zdolnosc_Braztwa_" + i + "_KtoryRaz", bractwoW.ZdolnosciBractwa[i].KtoryRaz);
        }

        PlayerPrefs.SetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu", 0);
    }

    void Update()
    {
        // Nothing runs unless the summary is open or a fade sequence is active. The sequences run
        // before AnimON, so an intro started this frame also advances this frame.
        if (guiBack.Odpoczynek || ToOdpoczynek || ToBiuro)
        {
            if (ToOdpoczynek)
            {
                toOdpoczynek();
            }

            if (ToBiuro)
            {
                toBiuro();
            }

            if (animOn)
            {
                AnimON();
            }

            // At most one level-up happens per frame. Example: a max of 100 and a total of 130
            // give a surplus of 30. The next level needs (int)(100 * 1.4) = 140, the fill is 30 *
            // 100 / 140, about 21.4, and the check stops. With a total of 300 the fill is about
            // 142.9, so the next frame retries with 140 and 200 and levels up again.
            if (UpdateExp)
            {
                MaxExpLvl = guiBack.max_ener;
                NowExp = guiBack.now_ener + guiBack.NowyLvlExp;
                MaxExpInNextLevel = 0;
                nadwyzkaExp = 0;
                nadwyzkaExp = NowExp - MaxExpLvl;
                if (nadwyzkaExp >= 0)
                {
                    MaxExpInNextLevel = (int)(MaxExpLvl * 1.4f);
                    ProcentLvl = nadwyzkaExp * 100 / MaxExpInNextLevel;
                    Lvl++;
                    guiKariera.PunktyExpa++;

                    MaxExpLvl = MaxExpInNextLevel;
                    NowExp = nadwyzkaExp;
                    // Writing back to guiBack makes the next frame's rebuild start from the new
                    // level, with NowyLvlExp already folded into now_ener.
                    guiBack.max_ener = (int)(MaxExpLvl);
                    guiBack.now_ener = NowExp;
                    guiBack.NowyLvlExp = 0;
                }
                else
                {
                    ProcentLvl = NowExp * 100 / MaxExpLvl;
                }

                // The flag stays set only while the surplus alone is larger than what the next
                // level needs.
                if (ProcentLvl <= 100)
                {
                    UpdateExp = false;
                }
            }
        }
    }

    /// <summary>
    /// Draws the rest screen with IMGUI calls, so it has to run inside an OnGUI pass. Apart from
    /// GUI state, its only write is setting ToBiuro on a click.
    /// </summary>
    public void SGUI()
    {
        // The full-screen transparent button catches a click anywhere. It is ignored while the
        // fade-in or the intro animation is still running, so the next day cannot start before the
        // summary has been shown. The save follows at the end of toBiuro.
        if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty) && !ToOdpoczynek && animOn == false)
        {
            ToBiuro = true;
        }

        // The same rect is drawn twice: first in opaque black with style 12, then with the
        // GUI_C[0] tint, whose alpha AnimON raises.
        GUI.backgroundColor = new Color(0, 0, 0, 1);
        GUI.Box(GUI_R[0], string.Empty, GUI_S[12]);

        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);

        // ScaleAroundPivot changes GUI.matrix for everything drawn after it. Restoring the matrix
        // right after the day label keeps the scale on that box only.
        Matrix4x4 matrixBackupJostek = GUI.matrix;

        Vector2 pivotPoint = new Vector2(GUI_R[1].x + (GUI_R[1].width / 2), GUI_R[1].y + (GUI_R[1].height / 2));
        GUIUtility.ScaleAroundPivot(new Vector2(pomniejszPrzycisk, pomniejszPrzycisk), pivotPoint);

        GUI.Box(GUI_R[1], LG_Script.TextString[478] + " " + Day + " " + LG_Script.TextString[479], GUI_S[1]);//przesun

        GUI.matrix = matrixBackupJostek;

        // These four boxes use rects 2 to 5, which AnimON slides in from the left.
        GUI.backgroundColor = GUI_C[2];
        GUI.Box(GUI_R[2], string.Empty, GUI_S[2]);//przesunL
        GUI.Box(GUI_R[3], LG_Script.TextString[480] + " " + Lvl, GUI_S[3]);//przesunL
        GUI.Box(GUI_R[4], LG_Script.TextString[481] + " " + guiBack.max_exp, GUI_S[4]);//przesunL
        GUI.Box(GUI_R[5], LG_Script.TextString[482], GUI_S[5]);//przesunL

        GUI.backgroundColor = GUI_C[11];
        GUI.Box(GUI_R[11], string.Empty, GUI_S[11]);

        GUI.backgroundColor = GUI_C[12];
        GUI.Box(GUI_R[12], string.Empty, GUI_S[12]);

        GUI.backgroundColor = GUI_C[13];
        GUI.Box(GUI_R[13], string.Empty, GUI_S[13]);

        // Three boxes share GUI_R[11]: labels, separator lines and values. They line up only
        // because each string has the same newline pattern, so a row added to one has to be added
        // to all three.
        GUI.Box(GUI_R[11], "\n" + LG_Script.TextString[484] + "\n\n\n" +
            "\n" + LG_Script.TextString[485] + "\n" + LG_Script.TextString[486] + "\n" + LG_Script.TextString[487] + "\n\n" + LG_Script.TextString[488] + "\n" + LG_Script.TextString[489] + "\n" + LG_Script.TextString[490] + "\n" + LG_Script.TextString[491] + "\n" + LG_Script.TextString[492] + "\n\n" + LG_Script.TextString[493] + string.Empty, GUI_S[14]);

        GUI.Box(GUI_R[11], "\n\n====================\n" + LG_Script.TextString[494] + "\n====================\n" + "\n\n\n====================\n\n\n\n\n\n====================", GUI_S[15]);
        // suma is an int with ".00" appended, so the fraction is always shown as zero.
        GUI.Box(GUI_R[11], "\n" + popSaldo + "\n\n\n" +
            "\n" + nagrajGry + "\n" + nagrajVlogi + "\n" + inne + "\n\n" + put + "\n" + bractwo + "\n" + tubeStim + "\n" + czynsz + "\n" + inne2 + "\n\n" + suma + ".00", GUI_S[16]);

        // IdNapis is picked at the end of AnimON stage 1; before that it keeps the previous day's
        // pick or its initial value.
        GUI.Box(GUI_R[14], string.Empty + NapisDown[IdNapis], GUI_S[17]);
    }

    /// <summary>
    /// Called from Update while animOn is set. Each step advances by Time.deltaTime, so the speed
    /// does not depend on frame rate.
    /// </summary>
    private void AnimON()
    {
        int i;
        // The background fade waits until the label has grown to 0.1, which gives a short delay
        // after the intro starts.
        if (pomniejszPrzycisk >= 0.1f)
        {
            GUI_C[0] += new Color(0, 0, 0, 3 * Time.deltaTime);
        }

        // At 60 frames per second, deltaTime is about 0.0167, so alpha and scale rise about 0.067
        // a frame from 0, and this stage lasts about 15 frames.
        if (postepOn == 0)
        {
            GUI_S[1].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            pomniejszPrzycisk += 4 * Time.deltaTime;

            if (pomniejszPrzycisk >= 1)
            {
                pomniejszPrzycisk = 1;
            }

            if (GUI_S[1].normal.textColor.a >= 1)
            {
                postepOn = 1;
            }
        }
        else if (postepOn == 1)
        {
            // Exponential ease: each frame removes a deltaTime-sized share of the remaining
            // distance, so it never reaches zero by itself. The cutoff at 2 below ends the stage.
            przesun -= przesun * 6 * Time.deltaTime;
            // The offset is the distance travelled so far: the initial travel minus what remains.
            // At a height of 480 the label ends 158 pixels above GUI_RS[1].y. At 60 frames per
            // second przesun loses a tenth per frame and falls below 2 after about 42 frames.
            GUI_R[1] = new Rect(GUI_RS[1].x, GUI_RS[1].y - (160.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f - przesun), GUI_RS[1].width, GUI_RS[1].height);//przesun

            // Snapping to 2 fixes the end position. The tip is then picked, and UpdateExp starts
            // the level check in Update.
            if (przesun < 2)
            {
                przesun = 2;
                GUI_R[1] = new Rect(GUI_RS[1].x, GUI_RS[1].y - (160.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f - przesun), GUI_RS[1].width, GUI_RS[1].height);//przesun

                // With int arguments Random.Range excludes the upper bound, so for a non-empty
                // list the index stays below Count.
                IdNapis = Random.Range(0, NapisDown.Count);

                UpdateExp = true;
                postepOn = 2;
            }
        }
        else if (postepOn == 2)
        {
            // At 60 frames per second przesunL loses about 14 percent a frame and drops from 500
            // below 1 in about 41 frames, while the alphas pass 1 in about 15 frames.
            przesunL -= przesunL * 8.5f * Time.deltaTime;

            GUI_R[2] = new Rect(GUI_RS[2].x - przesunL, GUI_RS[2].y, GUI_RS[2].width, GUI_RS[2].height);
            GUI_R[3] = new Rect(GUI_RS[3].x - przesunL, GUI_RS[3].y, GUI_RS[3].width, GUI_RS[3].height);
            GUI_R[4] = new Rect(GUI_RS[4].x - przesunL, GUI_R[4].y, GUI_R[4].width, GUI_R[4].height);
            GUI_R[5] = new Rect(GUI_RS[5].x - przesunL, GUI_RS[5].y, GUI_RS[5].width, GUI_RS[5].height);
            GUI_R[6] = new Rect(GUI_RS[6].x - przesunL, GUI_RS[6].y, GUI_RS[6].width, GUI_RS[6].height);

            GUI_S[14].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            GUI_S[15].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            GUI_S[16].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            GUI_S[17].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);

            GUI_C[11] += new Color(0, 0, 0, 4 * Time.deltaTime);
            GUI_C[12] += new Color(0, 0, 0, 4 * Time.deltaTime);
            GUI_C[13] += new Color(0, 0, 0, 4 * Time.deltaTime);

            // Both the slide and the GUI_C[13] fade must be finished. The alphas are then set to
            // exactly 1, since the per-frame additions overshoot it.
            if (przesunL < 1)
            {
                if (GUI_C[13].a > 1)
                {
                    i = 14;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);

                    i = 15;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);

                    i = 16;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);

                    i = 17;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);

                    i = 11;
                    GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 1);

                    i = 12;
                    GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 1);

                    i = 13;
                    GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 1);

                    // Clearing animOn stops the calls from Update and lets SGUI accept the click
                    // that starts the next day.
                    animOn = false;
                }
            }
        }
    }

    /// <summary>
    /// Entry sequence run from Update while ToOdpoczynek is set: raise the cover, fill in the
    /// summary, start the intro, then lower the cover.
    /// </summary>
    private void toOdpoczynek()
    {
        if (etapExit == 0)
        {
            // guiBack.GUI_C[7] is the shared cover tint. Rising at 5 per second, it becomes opaque
            // in about 0.2 seconds.
            guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a > 1)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);

                // This runs while the screen is fully covered, so the new numbers never appear
                // half-built.
                Day = guiBack.dni;
                // Example: 100 + 50 + 0 = 150, and 150 * 0.23 = 34.5, which is negated and
                // truncated toward zero to -34.
                put = (int)((nagrajGry + nagrajVlogi + inne) * 0.23f * -1);
                // Integer division: on day 7 this is 5 + 3 = 8, stored as -8.
                czynsz = (5 + guiBack.dni / 2) * -1;

                // The sum takes every line drawn in the summary column, inne and inne2 included.
                suma = popSaldo + nagrajGry + nagrajVlogi + inne + put + tubeStim + bractwo + czynsz + inne2;
                etapExit = 1;
            }
        }
        else if (etapExit == 1)
        {
            // Opening the summary here keeps Update running after ToOdpoczynek is cleared.
            guiBack.Odpoczynek = true;

            // Switches partnershipON on the first time suby is at least 100 at a day's end.
            if (guiBack.suby >= 100 && TubeSteam.partnershipON == false)
            {
                TubeSteam.partnershipON = true;
            }

            // Starting the intro here makes it play beneath the fading cover.
            animOn = true;
            etapExit = 2;
        }
        else if (etapExit == 2)
        {
            guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a < 0)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                etapExit = 0;
                ToOdpoczynek = false;
            }
        }
    }

    /// <summary>
    /// Exit sequence started by the click: raise the cover, reset the screen and move the game into
    /// the next day, save, then lower the cover.
    /// </summary>
    private void toBiuro()
    {
        int i;
        if (etapExit == 0)
        {
            guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a > 1)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);
                etapExit = 1;
            }
        }
        else if (etapExit == 1)
        {
            // Every alpha that AnimON raises goes back to 0, so the next summary fades in from
            // nothing.
            GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0);
            GUI_C[11] = new Color(GUI_C[11].r, GUI_C[11].g, GUI_C[11].b, 0);
            GUI_C[12] = new Color(GUI_C[12].r, GUI_C[12].g, GUI_C[12].b, 0);
            GUI_C[13] = new Color(GUI_C[13].r, GUI_C[13].g, GUI_C[13].b, 0);

            GUI_S[14].normal.textColor = new Color(GUI_S[14].normal.textColor.r, GUI_S[14].normal.textColor.g, GUI_S[14].normal.textColor.b, 0);
            GUI_S[15].normal.textColor = new Color(GUI_S[15].normal.textColor.r, GUI_S[15].normal.textColor.g, GUI_S[15].normal.textColor.b, 0);
            GUI_S[16].normal.textColor = new Color(GUI_S[16].normal.textColor.r, GUI_S[16].normal.textColor.g, GUI_S[16].normal.textColor.b, 0);
            GUI_S[17].normal.textColor = new Color(GUI_S[17].normal.textColor.r, GUI_S[17].normal.textColor.g, GUI_S[17].normal.textColor.b, 0);
            GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r, GUI_S[1].normal.textColor.g, GUI_S[1].normal.textColor.b, 0);

            // The slide distances and rects return to the same starting values that Start set.
            przesunL = 500.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
            przesun = 160.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;

            GUI_R[2] = new Rect(GUI_RS[2].x - przesunL, GUI_RS[2].y, GUI_RS[2].width, GUI_RS[2].height);
            GUI_R[3] = new Rect(GUI_RS[3].x - przesunL, GUI_RS[3].y, GUI_RS[3].width, GUI_RS[3].height);
            GUI_R[4] = new Rect(GUI_RS[4].x - przesunL, GUI_RS[4].y, GUI_RS[4].width, GUI_RS[4].height);
            GUI_R[5] = new Rect(GUI_RS[5].x - przesunL, GUI_RS[5].y, GUI_RS[5].width, GUI_RS[5].height);
            GUI_R[6] = new Rect(GUI_RS[6].x - przesunL, GUI_RS[6].y, GUI_RS[6].width, GUI_RS[6].height);
            GUI_R[7] = new Rect(GUI_RS[7].x - przesunL, GUI_RS[7].y, GUI_RS[7].width, GUI_RS[7].height);
            GUI_R[8] = new Rect(GUI_RS[8].x - przesunL, GUI_RS[8].y, GUI_RS[8].width, GUI_RS[8].height);
            GUI_R[9] = new Rect(GUI_RS[9].x - przesunL, GUI_RS[9].y, GUI_RS[9].width, GUI_RS[9].height);
            GUI_R[10] = new Rect(GUI_RS[10].x - przesunL, GUI_RS[10].y, GUI_RS[10].width, GUI_RS[10].height);
            // With przesun at its full value the offset is 0, so rect 1 is back at GUI_RS[1].y.
            GUI_R[1] = new Rect(GUI_RS[1].x, GUI_RS[1].y - (160.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f - przesun), GUI_RS[1].width, GUI_RS[1].height);

            // The intro restarts from stage 0 the next time animOn is set.
            postepOn = 0;

            // Each slot gains 17 to 30, since the int Random.Range excludes 31, and is capped at
            // 100.
            for (i = 0; i < TubeSteam.recordSlotInterest.Count; i++)
            {
                TubeSteam.recordSlotInterest[i] += Random.Range(17, 31);

                if (TubeSteam.recordSlotInterest[i] > 100)
                {
                    TubeSteam.recordSlotInterest[i] = 100;
                }
            }
            // Each vlog interest gains 10 to 29 and is capped at 100.
            for (i = 0; i < guiFilm.recordVlogInterest.Count; i++)
            {
                guiFilm.recordVlogInterest[i] += Random.Range(10, 30);

                if (guiFilm.recordVlogInterest[i] > 100)
                {
                    guiFilm.recordVlogInterest[i] = 100;
                }
            }

            // A tag proposal can appear only once that mask entry is fully opaque. Two of the four
            // equally likely values trigger it, which is a one in two chance.
            if (guiKariera.MaskGUI.IndexExp_Filmy[2].IndexColor.a >= 1)
            {
                int random = Random.Range(0, 4);
                if (random == 1 || random == 3)
                {
                    guiFilm.tagi.propozycjaNagraniaTagu = true;
                }
            }
            guiFilm.vlogi.czynnosc2 = guiUpBelka.LG_Script.TextString[38];

            bractwoW.DzisiajByl = false;

            // The sum carries over as the next opening balance and coin count, and every other row
            // is zeroed for the new day.
            popSaldo = suma;
            guiBack.monety = suma;
            nagrajGry = 0;
            nagrajVlogi = 0;
            czynsz = 0;
            inne = 0;
            inne2 = 0;
            tubeStim = 0;
            bractwo = 0;
            put = 0;
            suma = 0;

            // Hides the day label again. Because AnimON waits for 0.1, this also holds back the
            // background fade.
            pomniejszPrzycisk = 0;

            // The guiBack counters move to the next day here, before Save writes dni.
            guiBack.real_exp = guiBack.max_exp;
            guiBack.dni = guiBack.dni + 1;
            guiBack.now_exp = guiBack.max_exp;
            guiBack.Odpoczynek = false;
            // This reassigns popSaldo from monety, which was just set to suma, so it ends up with
            // the same value as popSaldo = suma above.
            popSaldo = (int)(guiBack.monety);

            // Saved once the day is settled: the new balance, the next day and the level gained.
            Save();

            // Stage 2 lowers the cover. Odpoczynek is already false, so Update now keeps running
            // only through ToBiuro.
            etapExit = 2;
        }
        else if (etapExit == 2)
        {
            guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a < 0)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                etapExit = 0;
                ToBiuro = false;
            }
        }
    }
}
