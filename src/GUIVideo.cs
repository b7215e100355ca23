/*
 * Runs the list of videos in production. Each Video row moves through timed recording, editing and
 * publishing stages, adjusts guiBack's now_exp and now_ener as it moves between stages, and is
 * drawn as a stacked row of progress bars and labels. Start scales the rects, font sizes and
 * content offsets, which are laid out for 854x480, to the screen size stored in PlayerPrefs.
 * CreateNewVideo turns the pending fields into a row when NewVideo is set. Update advances timers,
 * fades and slide-outs, and SGUI draws rows, handles dismissal clicks and grants channel
 * subscribers once a row finishes. A dismissed row slides off the bottom, credits its totals to
 * other components and leaves VideoList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class GUIVideo : MonoBehaviour
{
    public GUIBack guiBack;
    public Odpoczynek odpoczynek;
    public Powiadomienia powiadomienie;
    public CentrumPowiadomien centrumPowiadomien;
    public CP_NewList cp_NewList;

    /// <summary>
    /// Rects laid out for 854x480. Start rewrites each one in place to screen size plus the
    /// przesunPosition offset. SGUI reads indices 0 to 11 directly, so entries must exist at those
    /// positions.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Filled by Start with a copy of each GUI_R rect after scaling and offset.
    /// </summary>
    public List<Rect> GUI_RS;
    /// <summary>
    /// Template styles whose font size and content offset Start scales in place. CreateNewVideo
    /// clones indices 0, 4, 8, 11, 12 and 13 for each row.
    /// </summary>
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Unscaled font sizes, captured before Start rescales GUI_S and index-aligned with it. GUI_SA
    /// does the same for content offsets.
    /// </summary>
    public List<int> GUI_S_Size;
    public List<Vector2> GUI_SA;
    /// <summary>
    /// Tints for the name box (0) and the three progress bars (1 to 3). Only their RGB is used;
    /// alpha comes from each row's a2.
    /// </summary>
    public List<Color> GUI_C;
    /// <summary>
    /// Index 0 is the oldest row and is drawn lowest. The last index is drawn at GUI_R's own
    /// position, at the top.
    /// </summary>
    public List<Video> VideoList;

    public float timetest = 0;
    /// <summary>
    /// Nazwa, Kategoria, Rec, Edit and Public are copied into a new row by CreateNewVideo, together
    /// with suby to exp and Vlog and Game below. Rec, Edit and Public become stage lengths in
    /// seconds.
    /// </summary>
    public string Nazwa;
    public string Kategoria;
    public int Rec;
    public int Edit;
    public int Public;
    public float liczbaWidzow;
    /// <summary>
    /// Setting NewVideo makes Update call CreateNewVideo on that frame, and CreateNewVideo clears
    /// it. NewVideoCom holds a request back until an On pass completes.
    /// </summary>
    public bool NewVideo;
    public bool NewVideoCom;
    public float DownVideoNext;
    private float DownVideoB;
    /// <summary>
    /// Off fades every row's alpha to zero and then sets offAll. On restores full alpha and clears
    /// offAll. While offAll is true, timers, slides and all drawing in SGUI stop.
    /// </summary>
    public bool Off;
    public bool On;
    public bool offAll;
    /// <summary>
    /// Scratch rects used only while Start scales GUI_R.
    /// </summary>
    public Rect wartosc;
    public Rect wynik;
    /// <summary>
    /// Screen diagonal in pixels. Font sizes scale by its ratio to 979.6509, the diagonal of
    /// 854x480.
    /// </summary>
    public float Pitagoras;
    public float textScale;
    public int NagraneGry;
    public int NagraneVlogi;
    /// <summary>
    /// Set once the first-video notification is sent, so it goes out at most once.
    /// </summary>
    public bool firstVideo;
    /// <summary>
    /// Multiplier applied to exp when a row is created. At 0 the row carries no experience.
    /// </summary>
    public float wiecejDoswiadczenia_BractwoW;

    private GameObject LG;
    private Languages LG_Script;

    /// <summary>
    /// 20 and 19.5 pixels of the 480-high layout, scaled to screen height: row 0's slide target and
    /// the point where its easing snaps to it. At a height of 960 they are 40 and 39.
    /// </summary>
    public float Liczba_20_H;
    public float Liczba_19i5_H;

    /// <summary>
    /// Per-row scratch values for how many pixels are cut from each progress bar, recomputed for
    /// every row in SGUI.
    /// </summary>
    public float pasek1;
    public float pasek2;
    public float pasek3;

    public int GamePos;
    public int GamePosMax;

    public bool Vlog;
    public bool Game;

    public float suby;
    public float monety;
    public float komentarze;
    public float exp;

    private void Start()
    {
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        Liczba_20_H = 20 * PlayerPrefs.GetFloat("Screen.h") / 480f;
        Liczba_19i5_H = 19.5f * PlayerPrefs.GetFloat("Screen.h") / 480f;

        // Original sizes and offsets must be saved before the loops below overwrite GUI_S, since
        // the scaling steps read from these copies.
        for (var x = 0; x < GUI_S.Count; x++)
        {
            GUI_S_Size.Add(GUI_S[x].fontSize);
        }
        for (var x = 0; x < GUI_S.Count; x++)
        {
            GUI_SA.Add(GUI_S[x].contentOffset);
        }

        // For a 1708x960 screen this is about 1959.3, twice the reference diagonal, so fonts
        // double.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
        for (var x = 0; x < GUI_R.Count; x++)
        {
            // wynik holds 854/x, and dividing the screen width by it gives x*w/854. Example: x 427
            // on a 1708-wide screen gives wynik.x 2 and wartosc.x 854. A zero coordinate gives an
            // infinite wynik and so a scaled 0.
            wynik.x = 854f / GUI_R[x].x;
            wynik.y = 480f / GUI_R[x].y;
            wynik.width = 854f / GUI_R[x].width;
            wynik.height = 480f / GUI_R[x].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[x] = wartosc;

            // The offset is added after scaling, so it is in screen pixels rather than layout
            // units; width and height are not shifted.
            GUI_R[x] = new Rect(GUI_R[x].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[x].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[x].width, GUI_R[x].height);
        }

        for (var x = 0; x < GUI_S.Count; x++)
        {
            // Example: size 12 with a diagonal of 1959.3 gives 24. The cast truncates any
            // fraction.
            textScale = GUI_S_Size[x] * Pitagoras / 979.6509f;
            GUI_S[x].fontSize = (int)textScale;           
        }

        for (var x = 0; x < GUI_R.Count; x++)
        {
            GUI_RS.Add(GUI_R[x]);
        }

        // X offsets scale with screen width and y offsets with screen height, unlike font sizes,
        // which use the diagonal.
        for (var x = 0; x < GUI_S.Count; x++)
        {
            GUI_S[x].contentOffset = new Vector2(GUI_SA[x].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[x].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
        }
    }

    private void Update()
    {
        // Alpha drops by 4 per second, so a row fades out in a quarter second. The fade ends only
        // when the last row in the list reaches zero.
        if (Off)
        {
            for (int i = 0; i < VideoList.Count; i++)
            {
                VideoList[i].a2 -= 4 * Time.deltaTime;
                if (VideoList[i].a2 <= 0)
                {
                    VideoList[i].a2 = 0;
                    if (VideoList[VideoList.Count - 1].a2 <= 0)
                    {
                        Off = false;
                        offAll = true;
                    }
                }
                // The alpha is written into all five label styles of the row. VideoT is left as it
                // is.
                VideoList[i].Napis1.normal.textColor = new Color(VideoList[i].Napis1.normal.textColor.r, VideoList[i].Napis1.normal.textColor.g, VideoList[i].Napis1.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis2.normal.textColor = new Color(VideoList[i].Napis2.normal.textColor.r, VideoList[i].Napis2.normal.textColor.g, VideoList[i].Napis2.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis3.normal.textColor = new Color(VideoList[i].Napis3.normal.textColor.r, VideoList[i].Napis3.normal.textColor.g, VideoList[i].Napis3.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis4.normal.textColor = new Color(VideoList[i].Napis4.normal.textColor.r, VideoList[i].Napis4.normal.textColor.g, VideoList[i].Napis4.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis5.normal.textColor = new Color(VideoList[i].Napis5.normal.textColor.r, VideoList[i].Napis5.normal.textColor.g, VideoList[i].Napis5.normal.textColor.b, VideoList[i].a2);
            }
        }
        // On sets alpha to 1 at once, with no fade-in. When the loop reaches the last row its
        // alpha is 1, so On clears within one frame and a pending NewVideoCom becomes NewVideo.
        // With an empty list this block does not run, so On and NewVideoCom stay set.
        if (On && VideoList.Count > 0)
        {
            for (int i = 0; i < VideoList.Count; i++)
            {
                VideoList[i].a2 = 1;
                if (VideoList[VideoList.Count - 1].a2 >= 1)
                {
                    VideoList[i].a2 = 1;
                    if (VideoList[VideoList.Count - 1].a2 >= 0)
                    {
                        On = false;
                        offAll = false;
                    }
                    if (NewVideoCom)
                    {
                        NewVideo = true;
                        NewVideoCom = false;
                    }
                }
                VideoList[i].Napis1.normal.textColor = new Color(VideoList[i].Napis1.normal.textColor.r, VideoList[i].Napis1.normal.textColor.g, VideoList[i].Napis1.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis2.normal.textColor = new Color(VideoList[i].Napis2.normal.textColor.r, VideoList[i].Napis2.normal.textColor.g, VideoList[i].Napis2.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis3.normal.textColor = new Color(VideoList[i].Napis3.normal.textColor.r, VideoList[i].Napis3.normal.textColor.g, VideoList[i].Napis3.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis4.normal.textColor = new Color(VideoList[i].Napis4.normal.textColor.r, VideoList[i].Napis4.normal.textColor.g, VideoList[i].Napis4.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis5.normal.textColor = new Color(VideoList[i].Napis5.normal.textColor.r, VideoList[i].Napis5.normal.textColor.g, VideoList[i].Napis5.normal.textColor.b, VideoList[i].a2);
            }
        }

        // Runs before the loop below, so a new row is advanced in this same frame.
        if (NewVideo)
        {
            CreateNewVideo();
        }

        if (VideoList.Count > 0 && !offAll)
        {
            for (int i = 0; i < VideoList.Count; i++)
            {           
                if(!VideoList[i].run)
                {
                    if (!offAll)
                    {
                        // energia shows the stage as 0, 1 or 2. time runs from 0 through timeRec,
                        // timeEdit and timePublic in turn.
                        if (VideoList[i].time < VideoList[i].timeRec)
                        {
                            VideoList[i].energia = 0;
                        }
                        else if (VideoList[i].time >= VideoList[i].timeRec && VideoList[i].time < VideoList[i].timeRec + VideoList[i].timeEdit)
                        {
                            // raz makes each payout happen once. Entering editing takes 1 from
                            // now_exp and adds half of the truncated exp to now_ener; leaving
                            // editing takes 1 more and adds the rest. Example: exp 7 gives 3, then
                            // 4.
                            if (VideoList[i].raz == 0)
                            {
                                VideoList[i].energia = 1;
                                guiBack.now_exp -= 1;
                                guiBack.now_ener += (int)VideoList[i].exp / 2;
                                VideoList[i].LExp = (int)VideoList[i].exp / 2;
                                VideoList[i].raz = 1;
                            }
                        }
                        else if (VideoList[i].raz == 1)
                        {
                            // Reached only after editing has ended and the first payout was made.
                            // If one frame skips the whole editing window, raz is still 0 and
                            // neither payout happens for the row.
                            VideoList[i].energia = 2;
                            guiBack.now_exp -= 1;
                            guiBack.now_ener += VideoList[i].exp - VideoList[i].LExp;
                            VideoList[i].raz = 2;
                        }

                        // The stage text and colour change only when the stage differs, and the
                        // colour comes from Napis3's hover, active or focused state. At exactly
                        // timeRec the recording text still shows, though energia is already 1.
                        if (VideoList[i].time <= VideoList[i].timeRec)
                        {
                            if (VideoList[i].czynnosc != LG_Script.TextString[42])
                            {
                                VideoList[i].Napis3.normal.textColor = VideoList[i].Napis3.hover.textColor;
                                VideoList[i].czynnosc = LG_Script.TextString[42];
                            }
                        }
                        else if (VideoList[i].time <= VideoList[i].timeRec + VideoList[i].timeEdit)
                        {
                            if (VideoList[i].czynnosc != LG_Script.TextString[43])
                            {
                                VideoList[i].Napis3.normal.textColor = VideoList[i].Napis3.active.textColor;
                                VideoList[i].czynnosc = LG_Script.TextString[43];
                            }
                        }

                        if (VideoList[i].time >= VideoList[i].timeRec + VideoList[i].timeEdit && VideoList[i].time < VideoList[i].timeRec + VideoList[i].timeEdit + VideoList[i].timePublic)
                        {
                            if (VideoList[i].czynnosc != LG_Script.TextString[44])
                            {
                                VideoList[i].Napis3.normal.textColor = VideoList[i].Napis3.focused.textColor;
                                VideoList[i].czynnosc = LG_Script.TextString[44];
                            }
                            // Fractions of both values are dropped before a float division spreads
                            // suby over timePublic. Example: suby 1000 and timePublic 10 add 100
                            // per second.
                            float sr = (float)(int)VideoList[i].suby / (float)(int)VideoList[i].timePublic;
                            VideoList[i].Lsuby += sr * Time.deltaTime;
                        }

                        // While the row is in progress, the displayed count stops at 301; the true
                        // total is set when the row finishes. With the numbers above it reaches
                        // 301 after about 3 seconds and holds there.
                        if (VideoList[i].Lsuby >= 301f && !VideoList[i].run)
                        {
                            VideoList[i].Lsuby = 301f;
                        }

                        if (VideoList[i].time >= VideoList[i].timeRec + VideoList[i].timeEdit && VideoList[i].time < VideoList[i].timeRec + VideoList[i].timeEdit + VideoList[i].timePublic)
                        {
                            // Coins use the untruncated values. SMonety keeps the integer part as
                            // text for drawing.
                            float sr2 = VideoList[i].monety / VideoList[i].timePublic;
                            VideoList[i].LMonety += sr2 * Time.deltaTime;
                            VideoList[i].SMonety = ((int)VideoList[i].LMonety).ToString();
                        }

                        // Time advances after the stage checks, so a stage change takes effect on
                        // the frame after time crosses it.
                        VideoList[i].time += 1 * Time.deltaTime;

                        // At the end, time, the displayed subscribers and coins snap to their exact
                        // totals. run then hands the row over to the slide and delete handling.
                        if (VideoList[i].timeRec + VideoList[i].timeEdit + VideoList[i].timePublic <= VideoList[i].time)
                        {
                            VideoList[i].time = VideoList[i].timeRec + VideoList[i].timeEdit + VideoList[i].timePublic;
                            VideoList[i].Lsuby = VideoList[i].suby;
                            VideoList[i].SMonety = ((int)VideoList[i].monety).ToString();

                            VideoList[i].run = true;
                        }
                    }
                }
                else
                {
                    if (!offAll)
                    {
                        // Only row 0, the lowest row, slides down. Its offset closes the gap to
                        // Liczba_20_H at a rate of 8 per second and snaps to it once past
                        // Liczba_19i5_H, because this easing alone never reaches the target.
                        if (i == 0)
                        {
                            if (VideoList[i].przesunNapisY != Liczba_20_H)
                            {
                                VideoList[i].przesunNapisY += (Liczba_20_H - VideoList[i].przesunNapisY) * 8 * Time.deltaTime;
                                if (VideoList[i].przesunNapisY >= Liczba_19i5_H)
                                {
                                    VideoList[i].przesunNapisY = Liczba_20_H;
                                }
                            }
                        }

                        if (VideoList[i].delete)
                        {
                            if (VideoList[i].etap2 == 0)
                            {
                                // Growth is proportional to przesunY itself, so the slide speeds
                                // up over time. It depends on CreateNewVideo starting przesunY at
                                // 1, since 0 would never move. przesunNapis2Y cancels the vertical
                                // move for the GUI_R[11] label, which only drifts right.
                                VideoList[i].przesunY += (VideoList[i].przesunY * 15) * Time.deltaTime;
                                VideoList[i].przesunNapis2Y = VideoList[i].przesunY * -1;
                                VideoList[i].przesunNapis2X += (VideoList[i].przesunY * 11) * Time.deltaTime;
                                // The button's top position in this row plus the slide is compared
                                // with the screen height (480 layout pixels scaled). Once it
                                // reaches that height, the row goes on to removal.
                                if (GUI_R[8].y + ((GUI_R[0].height + 8 * PlayerPrefs.GetFloat("Screen.h") / 480f) * (VideoList.Count - 1 - i)) + VideoList[i].przesunY >= 480f * PlayerPrefs.GetFloat("Screen.h") / 480f)
                                {
                                    VideoList[i].etap2 = 1;
                                }
                            }
                            if (VideoList[i].etap2 == 1)
                            {
                                // Totals are credited once, as the row is removed. The fade below
                                // then goes to the row that moved up into this index, if any.
                                if (VideoList[i].Vlog)
                                {
                                    odpoczynek.nagrajVlogi += (int)VideoList[i].monety;
                                }
                                if (VideoList[i].Game)
                                {
                                    odpoczynek.nagrajGry += (int)VideoList[i].monety;
                                }
                                guiBack.WszystkiWyswietlenia += (int)VideoList[i].suby;
                                guiBack.ZarobionoWSumia += (int)VideoList[i].monety;
                                VideoList.Remove(VideoList[i]);
                            }
                            if (VideoList.Count > i)
                            {
                                VideoList[i].Napis1.normal.textColor = new Color(VideoList[i].Napis1.normal.textColor.r, VideoList[i].Napis1.normal.textColor.g, VideoList[i].Napis1.normal.textColor.b, VideoList[i].a2);
                                VideoList[i].Napis2.normal.textColor = new Color(VideoList[i].Napis2.normal.textColor.r, VideoList[i].Napis2.normal.textColor.g, VideoList[i].Napis2.normal.textColor.b, VideoList[i].a2);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws rows from the last index to the first. It calls GUI.Box and GUI.Button, so it must run
    /// during Unity's IMGUI event handling.
    /// </summary>
    public void SGUI()
    {
        if (!offAll)
        {
            for (int i = VideoList.Count - 1; i >= 0; i--)
            {
                if (!VideoList[i].run)
                {
                    // Each pasek is the part of its bar still to fill: remaining stage time
                    // divided by stage length, times the width of GUI_R[7] for all three. Example:
                    // timeRec 10, time 4 and width 100 give 60, so the recording bar is drawn 60
                    // pixels short. Before a stage starts, pasek2 and pasek3 exceed the width and
                    // are clamped to it.
                    pasek1 = (VideoList[i].timeRec - VideoList[i].time) * GUI_R[7].width / VideoList[i].timeRec;
                    pasek2 = ((VideoList[i].timeEdit - VideoList[i].time) + VideoList[i].timeRec) * GUI_R[7].width / VideoList[i].timeEdit;
                    pasek3 = ((VideoList[i].timePublic - VideoList[i].time) + VideoList[i].timeRec + VideoList[i].timeEdit) * GUI_R[7].width / VideoList[i].timePublic;
                    if (pasek2 > GUI_R[7].width)
                    {
                        pasek2 = GUI_R[7].width;
                    }
                    if (pasek3 > GUI_R[7].width)
                    {
                        pasek3 = GUI_R[7].width;
                    }

                    // Values at or below zero become 1, so a completed bar is drawn one pixel
                    // short of full, as are all bars of finished rows.
                    if (pasek1 <= 0)
                    {
                        pasek1 = 1;
                    }
                    if (pasek2 <= 0)
                    {
                        pasek2 = 1;
                    }
                    if (pasek3 <= 0)
                    {
                        pasek3 = 1;
                    }
                }
                else
                {
                    pasek1 = 1;
                    pasek2 = 1;
                    pasek3 = 1;
                }
                // Rows stack downward by the row height plus 8 scaled pixels for each index below
                // the last. Example: height 40 at height 480 with 3 rows puts row 0 at 96.
                DownVideoB = VideoList.Count - 1 - i;
                DownVideoNext = (GUI_R[0].height + 8 * PlayerPrefs.GetFloat("Screen.h") / 480f) * DownVideoB;

                if (VideoList[i].run)
                {
                    // The GUI_R[11] label shows only on finished rows and drifts right as the row
                    // slides out.
                    GUI.Box(new Rect(GUI_R[11].x + VideoList[i].przesunNapis2X, GUI_R[11].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapis2Y, GUI_R[11].width, GUI_R[11].height), LG_Script.TextString[58], VideoList[i].Napis5);
                }

                // GUI.backgroundColor is global IMGUI state, so each bar sets its own tint with
                // the row's alpha before drawing. The last value set stays in effect for drawing
                // that follows.
                GUI.backgroundColor = new Color(GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, VideoList[i].a2);
                GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[5].width - pasek1, GUI_R[5].height), string.Empty, GUI_S[5]);
                GUI.backgroundColor = new Color(GUI_C[2].r, GUI_C[2].g, GUI_C[2].b, VideoList[i].a2);
                GUI.Box(new Rect(GUI_R[6].x, GUI_R[6].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[6].width - pasek2, GUI_R[6].height), string.Empty, GUI_S[6]);
                GUI.backgroundColor = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, VideoList[i].a2);
                GUI.Box(new Rect(GUI_R[7].x, GUI_R[7].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[7].width - pasek3, GUI_R[7].height), string.Empty, GUI_S[7]);
                GUI.backgroundColor = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, VideoList[i].a2);
                GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[0].width, GUI_R[0].height), string.Empty + VideoList[i].name, VideoList[i].Napis1);
                GUI.Box(new Rect(GUI_R[10].x, GUI_R[10].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[10].width, GUI_R[10].height), string.Empty + VideoList[i].kategoria, VideoList[i].Napis4);
                GUI.Box(new Rect(GUI_R[1].x, GUI_R[1].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[1].width, GUI_R[1].height), string.Empty + IxsaNia.TubeTycoon.ZamianaStrukturyLiczby((int)VideoList[i].Lsuby), VideoList[i].Napis2);
                GUI.Box(new Rect(GUI_R[2].x, GUI_R[2].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[2].width, GUI_R[2].height), string.Empty + VideoList[i].SMonety, VideoList[i].Napis2);
                GUI.Box(new Rect(GUI_R[3].x, GUI_R[3].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[3].width, GUI_R[3].height), string.Empty + VideoList[i].energia, VideoList[i].Napis2);
                GUI.Box(new Rect(GUI_R[4].x, GUI_R[4].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[4].width, GUI_R[4].height), string.Empty + VideoList[i].komentarze, VideoList[i].Napis2);
                GUI.Box(new Rect(GUI_R[9].x, GUI_R[9].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[9].width, GUI_R[9].height), string.Empty + VideoList[i].czynnosc, VideoList[i].Napis3);

                // The GUI_R[8] button acts only on finished rows. A click is accepted for row 0,
                // or for any finished row while row 0 is sliding out and row 1 has finished.
                if (GUI.Button(new Rect(GUI_R[8].x, GUI_R[8].y + DownVideoNext + VideoList[i].przesunY + VideoList[i].przesunNapisY, GUI_R[8].width, GUI_R[8].height), string.Empty, VideoList[i].VideoT))
                {
                    if (VideoList[i].run)
                    {
                        if (i == 0 || (VideoList[0].delete && VideoList[1].run))
                        {
                            // The first-video news is sent only when no other notification is
                            // showing. kolejka is raised with it, and again on every dismissal
                            // while the channel has over 200 subscribers.
                            if (!firstVideo && !powiadomienie.NewInfo)
                            {
                                powiadomienie.Wiadomosc = true;
                                powiadomienie.kolejka++;
                                cp_NewList.NewsPierwszeWideo(0, null, null);
                                firstVideo = true;
                            }
                            if (guiBack.suby > 200)
                            {
                                powiadomienie.kolejka++;
                            }
                            VideoList[i].delete = true;
                        }
                    }
                }

                // A red value of 0 in Napis1's normal colour marks a finished row that has not
                // been rewarded yet. Turning it green makes the reward run once per row, the first
                // time SGUI draws the row after it finishes.
                if (VideoList[i].Napis1.normal.textColor.r == 0 && VideoList[i].run)
                {
                    VideoList[i].Napis1.normal.textColor = new Color32(65, 162, 42, 255);
                    // Integer Random.Range excludes its maximum, so random2 is 3 to 8 plus 0.2% of
                    // the row's subscribers, truncated. Example: suby 1000 gives 5 to 10.
                    int random2 = (int)(Random.Range(0, 6) + 3 + VideoList[i].suby * 0.002f);
                    int random;
                    // The channel's current subscribers pick the tier. Example: 2000 is under 6500
                    // and adds 38 to 67. From 256000 up the amounts shrink: 512000 or more adds
                    // 2500 to 3499.
                    if (guiBack.suby < 500)
                    {
                        random = Random.Range(0, 4);
                    }
                    else if (guiBack.suby < 1500)
                    {
                        random = Random.Range(0, 13) + 5;
                    }
                    else if (guiBack.suby < 6500)
                    {
                        random = Random.Range(0, 30) + 38;
                    }
                    else if (guiBack.suby < 16000)
                    {
                        random = Random.Range(0, 35) + 60;
                    }
                    else if (guiBack.suby < 32000)
                    {
                        random = Random.Range(0, 50) + 230;
                    }
                    else if (guiBack.suby < 64000)
                    {
                        random = Random.Range(0, 300) + 590;
                    }
                    else if (guiBack.suby < 128000)
                    {
                        random = Random.Range(0, 800) + 1700;
                    }
                    else if (guiBack.suby < 256000)
                    {
                        random = Random.Range(0, 400) + 2000;
                    }
                    else if (guiBack.suby < 512000)
                    {
                        random = Random.Range(0, 3000) + 3000;
                    }
                    else
                    {
                        random = Random.Range(0, 1000) + 2500;
                    }

                    // Channel subscribers and the video count rise together, once per finished
                    // row.
                    guiBack.suby += random2 + random;
                    guiBack.filmy++;
                }
            }
        }
    }
    #region CreateNewVideo
    /// <summary>
    /// Builds one row from the pending fields and appends it, so it is drawn at the top. Clearing
    /// NewVideo makes one row per request.
    /// </summary>
    private void CreateNewVideo()
    {
        Video instateVideo = new Video();

        instateVideo.name = Nazwa;
        instateVideo.timeRec = Rec;
        instateVideo.timeEdit = Edit;
        instateVideo.timePublic = Public;
        instateVideo.kategoria = Kategoria;
        instateVideo.suby = suby;
        instateVideo.monety = monety;
        instateVideo.komentarze = komentarze;
        instateVideo.exp = exp * wiecejDoswiadczenia_BractwoW;
        
        instateVideo.Vlog = Vlog;
        instateVideo.Game = Game;

        // Styles are cloned, so each row's alpha, stage colour and reward marker change only its
        // own copies and not the GUI_S templates. The clones carry the sizes Start already scaled.
        instateVideo.Napis1 = new GUIStyle(GUI_S[0]);
        instateVideo.Napis2 = new GUIStyle(GUI_S[4]);
        instateVideo.Napis3 = new GUIStyle(GUI_S[11]);
        instateVideo.Napis4 = new GUIStyle(GUI_S[12]);
        instateVideo.Napis5 = new GUIStyle(GUI_S[13]);
        instateVideo.VideoT = new GUIStyle(GUI_S[8]);
        // Rows start fully visible. przesunY 1 and przesunNapis2Y -1 seed the slide and keep the
        // label's two vertical offsets summing to 0.
        instateVideo.a2 = 1;
        instateVideo.przesunY = 1f;
        instateVideo.przesunNapis2Y = -1f;
        instateVideo.SMonety = "0";

        VideoList.Add(instateVideo);
        // Each new row takes 2 from guiBack.real_exp.
        guiBack.real_exp -= 2;
        instateVideo = null;
        NewVideo = false;
    }
    #endregion
}

/// <summary>
/// Holds one row's data. Serializable lets Unity serialize rows inside the component's VideoList.
/// </summary>
[Serializable]
public class Video
{
    public string name;
    public string kategoria;
    /// <summary>
    /// suby, monety and exp are totals for the whole video. energia is the stage number shown, 0 to
    /// 2.
    /// </summary>
    public float suby;
    public float monety;
    public float energia;
    public float komentarze;
    public float exp;

    /// <summary>
    /// Lsuby and LMonety are the amounts shown so far and rise during publishing. SMonety is
    /// LMonety's integer text, and LExp remembers the first payout so the second adds the rest of
    /// exp.
    /// </summary>
    public float Lsuby;
    public float LMonety;
    public string SMonety;
    public float LExp;

    public float timeRec;
    public float timeEdit;
    public float timePublic;
    /// <summary>
    /// time counts seconds up to timeRec + timeEdit + timePublic, where it is clamped. raz counts
    /// payouts made, 0 to 2, and run marks the row finished.
    /// </summary>
    public float time;
    public int raz;
    public bool run;

    /// <summary>
    /// Per-row style clones: Napis1 name, Napis2 the numbers, Napis3 stage text, Napis4 category,
    /// Napis5 the finished label, VideoT the button.
    /// </summary>
    public GUIStyle Napis1;
    public GUIStyle Napis2;
    public GUIStyle Napis3;
    public GUIStyle Napis4;
    public GUIStyle Napis5;
    public GUIStyle VideoT;
    /// <summary>
    /// a2 is the row's alpha. etap2 is 0 while the row slides out and 1 on the frame it is removed,
    /// and delete starts the slide.
    /// </summary>
    public float a2;
    public int etap2;
    public bool delete;
    public bool Game;
    public bool Vlog;

    /// <summary>
    /// Current stage text from the language table, compared before reassigning so the colour is
    /// reset only on a stage change.
    /// </summary>
    public string czynnosc;

    /// <summary>
    /// przesunY is the slide-out offset and przesunNapisY is row 0's downward shift. przesunNapis2X
    /// and przesunNapis2Y move the finished label right and cancel its vertical slide.
    /// </summary>
    public float przesunY;
    public float przesunNapisY;
    public float przesunNapis2Y;
    public float przesunNapis2X;
}
