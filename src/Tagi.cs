/*
 * Drives a tag-recording screen drawn with Unity's immediate-mode GUI. Start scales the inspector
 * layout from an 854x480 reference to the saved screen size. SGUI draws two action buttons and,
 * once one is accepted, one of two selection panels. Update runs whichever staged routine has its
 * flag set, and a recording passes through them in order: AnimON (AnimGo slides the header and
 * fades the panel in), then AnimEnd after the confirm button, then exiT. exit covers the screen,
 * resets this and the linked screens, hands the chosen name and stats to guiVideo, and uncovers
 * it. Separately, propozycjaNagraniaTagu makes PropozycjaNagraniaTagu add a suggestion from a
 * random creator, which panel 1 lists and exit consumes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Besides its own layout, the component writes directly into the lists and flags of guiBack,
/// guiFilm, guiUpBelka, guiVideo and guiAnimDrzewko, so index meanings there must stay in step with
/// this code.
/// </summary>
public class Tagi : MonoBehaviour
{
    public GUIBack guiBack;
    public GUIUpBelka guiUpBelka;
    public AnimDrzewko guiAnimDrzewko;
    public GUIVideo guiVideo;
    public GUIFilm guiFilm;
    public CP_NewList CP_NewList;
    public Powiadomienia powiadomienia;
    /// <summary>
    /// Rectangles for this screen, entered in 854x480 reference pixels and converted in place to
    /// screen pixels by Start, so after Start they no longer hold reference values.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Copy of GUI_R taken after scaling; the slide animations and exit rebuild GUI_R entries from
    /// these base positions plus an offset, so the copy must not be changed afterwards.
    /// </summary>
    public List<Rect> GUI_RS;
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Font sizes of GUI_S as authored, filled by Start by appending, so index r matches GUI_S[r]
    /// only if the list starts empty.
    /// </summary>
    public List<int> GUI_S_Size;
    /// <summary>
    /// Content offsets of GUI_S as authored, appended in Start under the same rule as GUI_S_Size
    /// and used as the base for scaling.
    /// </summary>
    public List<Vector2> GUI_SA;
    /// <summary>
    /// Background colours whose alpha doubles as fade state: AnimGo raises entries 1 to 4, exit
    /// zeroes them, and SGUI gates panel 1 on entry 1's alpha.
    /// </summary>
    public List<Color> GUI_C;
    /// <summary>
    /// Scratch values for the scaling in Start; Pitagoras keeps the screen diagonal used for font
    /// sizes.
    /// </summary>
    public Rect wartosc, wynik; public float Pitagoras, textScale;
    /// <summary>
    /// Downward offset of header rects 0 to 6; it starts at 1 and grows by a fraction of itself
    /// each frame, so it must stay positive to move.
    /// </summary>
    public float przesun = 1;
    /// <summary>
    /// Label of the first action button; Start replaces it with TextString[41], and SGUI,
    /// Sprawdzanie and Komunikat branch on which TextString entry it equals.
    /// </summary>
    public string czynnosc1 = "NAGRAJ";
    public string czynnosc2 = "NAGRAJ";
    public List<string> Tag_NagrajTag;
    /// <summary>
    /// Pending suggestions shown in panel 1; PropozycjaNagraniaTagu adds one only while fewer than
    /// 3 are held, and exit removes the chosen one.
    /// </summary>
    public List<Proponowane> Proponowane_NagrajTag;
    /// <summary>
    /// Request flag; PropozycjaNagraniaTagu clears it once the suggestion is delivered or when the
    /// list already holds 3.
    /// </summary>
    public bool propozycjaNagraniaTagu;
    /// <summary>
    /// Rec, Edit and Public are captured from guiFilm in AnimGo stage 0 and passed to guiVideo in
    /// exit stage 1.
    /// </summary>
    public int Rec;
    public int Edit;
    public int Public;
    public bool exiT;
    /// <summary>
    /// Set by an accepted action button; AnimGo clears it when its fade-in completes.
    /// </summary>
    public bool AnimON;
    /// <summary>
    /// Which panel SGUI draws: 1 lists held suggestions, 2 lets the player type a tag, 0 draws
    /// neither; exit sets it back to 0.
    /// </summary>
    public int IdAnim;
    private int etapAnimOn;
    public string Tag_WlasnyTagName;
    /// <summary>
    /// Count of recordings made through panel 2, shown in that panel and raised in exit.
    /// </summary>
    public int Tag_WlasnyTagLoncznie;
    public int Tag_InnyTagLocznie;
    /// <summary>
    /// Random entry of Tag_NagrajTag picked in AnimGo for panel 2, used as the name when the text
    /// area is empty.
    /// </summary>
    public string Tag_Proponowany;
    /// <summary>
    /// Name handed to guiVideo in exit; the confirm buttons do nothing while it is empty.
    /// </summary>
    public string Name;
    public string Name1;
    public string Name2;
    public string Name3;
    public string VideoName1;
    public string VideoName2;
    public string VideoName3;
    /// <summary>
    /// Index in Proponowane_NagrajTag of the entry picked in panel 1; exit removes that entry.
    /// </summary>
    public int IdTagu;
    public bool AnimEnd;
    /// <summary>
    /// Rightward offset of the confirm button during AnimEndVoid; growth is proportional to its
    /// value, and exit sets it to 1.
    /// </summary>
    public float przesunEnd;
    public bool sprawdz;
    /// <summary>
    /// Reference pixel sizes scaled to the saved screen size in Start, so the animation thresholds
    /// and heights keep their proportions on any resolution.
    /// </summary>
    public float Liczba_60__H;
    public float Liczba_230_H;
    public float Liczba_247_H;
    public float Liczba_195_H;
    public float Liczba_839_W;
    public float Liczba_280_H;
    public float Liczba_205_H;
    /// <summary>
    /// Message variables collected in stage 0 of PropozycjaNagraniaTagu and passed with the news
    /// item in stage 1.
    /// </summary>
    private List<ZmiennaListy> WiadomoscZmienne = new List<ZmiennaListy>();
    private GameObject LG;
    private Languages LG_Script;
    private LanguagesTitle LG_Title;
    /// <summary>
    /// Suggestion built in stage 0 and held across frames until stage 1 can add it.
    /// </summary>
    Proponowane Szablon;
    ZmiennaListy SzablonZmienne;
    private int randomIdTitle, randomIdYT;
    private string title;
    private string YouTuber;
    /// <summary>
    /// Stage of PropozycjaNagraniaTagu: 0 builds a suggestion, 1 waits to deliver it.
    /// </summary>
    private int etap;
    /// <summary>
    /// Stage of exit: 0 cover in, 1 reset, 2 cover out.
    /// </summary>
    public int etapExit;
    /// <summary>
    /// Needs a GameObject named Languages carrying Languages and LanguagesTitle, and the
    /// PlayerPrefs keys Screen.w and Screen.h; missing keys read as 0.
    /// </summary>
    void Start()
    {
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();
        LG_Title = LG.GetComponent<LanguagesTitle>();

        // Example: with Screen.h 960, Liczba_60__H is 60 * 960 / 480 = 120.
        Liczba_60__H = 60 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_230_H = 230 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_247_H = 247 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_195_H = 195 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_839_W = 839 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_280_H = 280 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_205_H = 205 * PlayerPrefs.GetFloat("Screen.h") / 480;

        //////ZAPISUJEMY WIELKOŚĆ TEXTU NA STARCIE
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Sizes and offsets are recorded before any scaling, so later scaling always starts
            // from the authored values.
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }
        //////ZAPISUJEMY WIELKOŚĆ TEXTU NA STARCIE

        //////ZAPISUJEMY POZYCJĘ TEXTU NA STARCIE
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }
        //////ZAPISUJEMY POZYCJĘ TEXTU NA STARCIE

        //////NA STARCIE USTAWAIMY PROPORCJĘ//////
        Pitagoras = Mathf.Sqrt((PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w")) + (PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h")));
        for (int g = 0; g < GUI_R.Count; g++)
        {
            // Example: x 427 on a 1708 wide screen gives wynik.x = 854 / 427 = 2, then wartosc.x =
            // 1708 / 2 = 854, the same share of the width.
            wynik.x = 854f / GUI_R[g].x;
            wynik.y = 480f / GUI_R[g].y;
            wynik.width = 854f / GUI_R[g].width;
            wynik.height = 480f / GUI_R[g].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[g] = wartosc;
        }

        for (int r = 0; r < GUI_S.Count; r++)
        {
            // Example: size 20 on a 1708x960 screen gives 20 * 1959.3 / 979.65 = 40; the int cast
            // truncates any fraction.
            textScale = GUI_S_Size[r] * Pitagoras / 979.6509f;
            GUI_S[r].fontSize = (int)(textScale);
        }
        //////NA STARCIE USTAWAIMY PROPORCJĘ//////

        //////ZAPISUJEMY POZYCJĘ ELEMENTÓW GUI I TEXTU NA STARCIE//////
        for (int w = 0; w < GUI_R.Count; w++)
        {
            // Snapshot taken after the rects are scaled, so the base positions are in screen
            // pixels.
            GUI_RS.Add(GUI_R[w]);
        }
        for (int x = 0; x < GUI_S.Count; x++)
        {
            // Offsets are scaled by width and height separately, like the rects.
            GUI_S[x].contentOffset = new Vector2((GUI_SA[x].x * PlayerPrefs.GetFloat("Screen.w")) / 854, (GUI_SA[x].y * PlayerPrefs.GetFloat("Screen.h")) / 480);
        }
        //////ZAPISUJEMY POZYCJĘ ELEMENTÓW GUI I TEXTU NA STARCIE//////

        czynnosc1 = LG_Script.TextString[41];
        czynnosc2 = LG_Script.TextString[41];

        for (int Id = 0; Id < Tag_NagrajTag.Count; Id++)
        {
            // Both branches read the same LanguagesTitle entry; only entry 6 gets a "2" in front.
            if (Id != 6)
            {
                Tag_NagrajTag[Id] = LG_Title.TextString[80 + Id];
            }
            else
            {
                Tag_NagrajTag[Id] = LG_Title.TextString[80 + Id];
                Tag_NagrajTag[Id] = "2" + Tag_NagrajTag[Id];
            }
        }
    }
    /// <summary>
    /// Flags are checked in a fixed order; since exit runs before AnimEndVoid, exiT set by
    /// AnimEndVoid takes effect on the next frame.
    /// </summary>
    void Update()
    {
        if (sprawdz)
        {
            Sprawdzanie();
        }

        if (AnimON)
        {
            AnimGo();
        }

        if (exiT)
        {
            exit();
        }

        if (AnimEnd)
        {
            AnimEndVoid();
        }

        if (propozycjaNagraniaTagu)
        {
            PropozycjaNagraniaTagu();
        }

    }

    /// <summary>
    /// Creates one suggestion from another creator in two stages. Stage 0 builds the suggestion and
    /// its message variables once. Stage 1 waits for a free moment to deliver it.
    /// </summary>
    void PropozycjaNagraniaTagu()
    {
        // Caps the pending list at 3, which is also the most panel 1 can show.
        if (Proponowane_NagrajTag.Count < 3)
        {
            if (etap == 0)
            {
                Szablon = new Proponowane();
                SzablonZmienne = new ZmiennaListy();
                // Random.Range with ints excludes the upper bound, so both picks are valid
                // indices; the two source lists must not be empty.
                randomIdTitle = Random.Range(0, Tag_NagrajTag.Count);
                randomIdYT = Random.Range(0, powiadomienia.Baza_youtuberow.Count);

                title = string.Empty + Tag_NagrajTag[randomIdTitle] + string.Empty;
                YouTuber = powiadomienia.Baza_youtuberow[randomIdYT].nazwa;

                Szablon.Tytul = title;
                Szablon.IdTitle = randomIdTitle;
                Szablon.OdKogo = YouTuber;

                SzablonZmienne = new ZmiennaListy();
                // The first variable holds the quoted title with its index; the second holds the
                // creator name with Id -1.
                SzablonZmienne.Text = "\"" + title + "\"";
                SzablonZmienne.Id = randomIdTitle;
                WiadomoscZmienne.Add(SzablonZmienne);
                SzablonZmienne = new ZmiennaListy();
                SzablonZmienne.Text = YouTuber;
                SzablonZmienne.Id = -1;
                WiadomoscZmienne.Add(SzablonZmienne);
                etap = 1;
            }
            else if (etap == 1)
            {
                // Delivery waits until no notification is queued or showing and guiBack.GUI_C[6]
                // is fully opaque. It also waits while Odpoczynek or Miasto is set. Until then,
                // stage 1 keeps retrying every frame.
                if (powiadomienia.kolejka == 0 && !powiadomienia.NewInfo)
                {
                    if (guiBack.GUI_C[6].a >= 1 && !guiBack.Odpoczynek && !guiBack.Miasto)
                    {
                        // The suggestion is added only at delivery time, so panel 1 never lists it
                        // before the message has gone out.
                        Proponowane_NagrajTag.Add(Szablon);
                        CP_NewList.NewsPierwszeWideo(2, YouTuber, WiadomoscZmienne);
                        powiadomienia.Wiadomosc = true;
                        powiadomienia.kolejka++;
                        propozycjaNagraniaTagu = false;
                        // A new list is assigned instead of calling Clear, which leaves the list
                        // already passed to NewsPierwszeWideo untouched; etap 0 lets the next
                        // request build afresh.
                        WiadomoscZmienne = new List<ZmiennaListy>();
                        etap = 0;
                    }
                }
            }
        }
        else
        {
            // With 3 suggestions held, the request is dropped rather than kept waiting.
            propozycjaNagraniaTagu = false;
        }
    }

    ///////GUI///////
    public void SGUI()
    {
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], LG_Script.TextString[262], GUI_S[0]);
        GUI.Box(GUI_R[1], LG_Script.TextString[263], GUI_S[1]);
        GUI.Box(GUI_R[2], LG_Script.TextString[264], GUI_S[2]);
        // Clicks are ignored until guiFilm.przesunRedBlockDelay falls to 0.5 or below.
        if (GUI.Button(GUI_R[3], czynnosc1 + string.Empty, GUI_S[3]) && guiFilm.przesunRedBlockDelay <= 0.5f)
        {
            // Starts recording only when guiVideo holds fewer than 3 videos, real_exp is at least
            // 2 and the label is TextString[38]; any other case goes to Komunikat for an
            // explanation.
            if (guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc1 == LG_Script.TextString[38])
            {
                IdAnim = 1;
                AnimON = true;
            }
            else
            {
                // Komunikat is given the label, not the reason, and works out the reason itself.
                Komunikat(czynnosc1);
            }

        }
        if (GUI.Button(GUI_R[4], czynnosc2 + string.Empty, GUI_S[4]) && guiFilm.przesunRedBlockDelay <= 0.5f)
        {
            if (guiVideo.VideoList.Count < 3 && guiBack.real_exp >= 2 && czynnosc2 == LG_Script.TextString[38])
            {
                IdAnim = 2;
                AnimON = true;
            }
            else
            {
                Komunikat(czynnosc2);
            }
        }

        // Panel 1 lists up to three held suggestions and the interest bar for index 3.
        if (IdAnim == 1) //tytuł
        {
            // The panel stays hidden until AnimGo's fade has raised GUI_C[1] above 0.1 alpha, so
            // it cannot be clicked while still nearly invisible.
            if (GUI_C[1].a > 0.1f)
            {
                GUI.backgroundColor = GUI_C[1];
                // A pick sets Name and IdTagu and marks the chosen entry with the highlight colour
                // while the other two go black.
                if (GUI.Button(GUI_R[7], VideoName1, GUI_S[7]))
                {
                    Name = Name1;
                    IdTagu = 0;
                    GUI_S[7].normal.textColor = new Color32(98, 184, 224, 255);
                    GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
                }
                // The second and third buttons appear only when that many suggestions exist,
                // matching the names AnimGo filled in.
                if (Proponowane_NagrajTag.Count == 2 || Proponowane_NagrajTag.Count == 3)
                {
                    if (GUI.Button(GUI_R[8], VideoName2, GUI_S[8]))
                    {
                        Name = Name2;
                        IdTagu = 1;
                        GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
                        GUI_S[8].normal.textColor = new Color32(98, 184, 224, 255);
                        GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
                    }
                }
                if (Proponowane_NagrajTag.Count == 3)
                {
                    if (GUI.Button(GUI_R[9], VideoName3, GUI_S[9]))
                    {
                        Name = Name3;
                        IdTagu = 2;
                        GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
                        GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
                        GUI_S[9].normal.textColor = new Color32(98, 184, 224, 255);
                    }
                }

                GUI.backgroundColor = GUI_C[2];
                GUI.Box(GUI_R[10], string.Empty, GUI_S[10]);

                GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
                GUI.Box(GUI_R[11], LG_Script.TextString[265], GUI_S[11]);

                GUI.backgroundColor = GUI_C[3];
                GUI.Box(GUI_R[13], string.Empty, GUI_S[13]);
                GUI.backgroundColor = GUI_C[4];
                // The fill width is interest percent of the track width: recordVlogInterest[3] of
                // 50 on a 200 pixel track draws 100 pixels.
                GUI.Box(new Rect(GUI_R[14].x, GUI_R[14].y, guiFilm.recordVlogInterest[3] * GUI_R[13].width / 100, GUI_R[14].height), string.Empty, GUI_S[14]);
                GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
                GUI.Box(GUI_R[15], LG_Script.TextString[241], GUI_S[15]);

                GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
                GUI.Box(GUI_R[16], LG_Script.TextString[242] + " " + Tag_InnyTagLocznie, GUI_S[16]);

                GUI.backgroundColor = GUI_C[1];
                // Confirm runs guiFilm.Obliczenia(3) and starts AnimEnd only when a name is set.
                if (GUI.Button(GUI_R[12], string.Empty, GUI_S[12]))
                {
                    if (Name != string.Empty)
                    {
                        guiFilm.Obliczenia(3);
                        AnimEnd = true;
                    }
                }
            }
        }
        else if (IdAnim == 2) //benn
        {
            // Panel 2 has no alpha gate and draws as soon as IdAnim is 2, fading in through the
            // colours AnimGo raises.
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(GUI_R[10], string.Empty, GUI_S[10]);

            GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
            GUI.Box(GUI_R[11], LG_Script.TextString[265], GUI_S[11]);

            GUI.backgroundColor = GUI_C[3];
            GUI.Box(GUI_R[13], string.Empty, GUI_S[13]);
            GUI.backgroundColor = GUI_C[4];
            GUI.Box(new Rect(GUI_R[14].x, GUI_R[14].y, guiFilm.recordVlogInterest[4] * GUI_R[13].width / 100, GUI_R[14].height), string.Empty, GUI_S[14]);
            GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
            GUI.Box(GUI_R[15], LG_Script.TextString[241], GUI_S[15]);

            GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
            GUI.Box(GUI_R[16], LG_Script.TextString[242] + " " + Tag_WlasnyTagLoncznie, GUI_S[16]);

            // If the player has typed something, that text becomes Name; otherwise the random
            // suggestion is used and the empty area shows a hint.
            if (Tag_WlasnyTagName != string.Empty)
            {
                if (GUI_S[17].normal.textColor != new Color32(98, 184, 224, 255) ||
                     GUI_S[19].normal.textColor != new Color32(0, 0, 0, 255))
                {
                    // Colours change only on fully opaque styles; during AnimGo's fade a 255 alpha
                    // assignment would jump the text to visible, so partly faded styles are left
                    // alone.
                    if (GUI_S[17].normal.textColor.a >= 1)
                    {
                        GUI_S[17].normal.textColor = new Color32(98, 184, 224, 255);
                    }
                    if (GUI_S[19].normal.textColor.a >= 1)
                    {
                        GUI_S[19].normal.textColor = new Color32(0, 0, 0, 255);
                    }
                }

                GUI.backgroundColor = GUI_C[1];
                // The text area keeps at most 30 characters.
                Tag_WlasnyTagName = GUI.TextArea(GUI_R[17], Tag_WlasnyTagName, 30, GUI_S[17]);

                Name = string.Empty + Tag_WlasnyTagName;

            }
            else
            {
                if (GUI_S[17].normal.textColor != new Color32(0, 0, 0, 255) ||
                     GUI_S[19].normal.textColor != new Color32(98, 184, 224, 255))
                {
                    if (GUI_S[17].normal.textColor.a >= 1)
                    {
                        GUI_S[17].normal.textColor = new Color32(0, 0, 0, 255);
                    }
                    if (GUI_S[19].normal.textColor.a >= 1)
                    {
                        GUI_S[19].normal.textColor = new Color32(98, 184, 224, 255);
                    }
                }

                GUI.backgroundColor = GUI_C[1];
                Tag_WlasnyTagName = GUI.TextArea(GUI_R[17], Tag_WlasnyTagName, 30, GUI_S[17]);

                GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
                // The hint label is drawn over the empty text area in the same rect and style.
                GUI.Label(GUI_R[17], LG_Script.TextString[243], GUI_S[17]);

                // The first keystroke reaches Tag_WlasnyTagName this frame, but Name switches to
                // it only on the next call, through the branch above.
                Name = Tag_Proponowany;
            }

            GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
            GUI.Box(GUI_R[18], LG_Script.TextString[245], GUI_S[18]);

            GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
            GUI.Box(GUI_R[19], Tag_Proponowany, GUI_S[19]);

            GUI.backgroundColor = GUI_C[1];
            // Confirm for panel 2 passes 4 to guiFilm.Obliczenia; the empty name check mirrors
            // panel 1.
            if (GUI.Button(GUI_R[12], string.Empty, GUI_S[12]))
            {
                if (Name != string.Empty) //sprawdzanie czy benn nie jest pusty
                {
                    guiFilm.Obliczenia(4);
                    AnimEnd = true;
                }
            }
        }
    }

    /// <summary>
    /// Enter animation. Stage 0 prepares the data once. Stage 1 slides the header down. Stage 2
    /// fades in the chosen panel until GUI_C[2] is opaque.
    /// </summary>
    void AnimGo()
    {
        // Stage 0 runs for one frame and fills the data the chosen panel draws before any motion
        // starts.
        if (etapAnimOn == 0)
        {
            if (IdAnim == 1)
            {
                // With no suggestions held, none of these branches runs and the names keep their
                // earlier values.
                if (Proponowane_NagrajTag.Count == 1)
                {
                    VideoName1 = string.Empty + Proponowane_NagrajTag[0].Tytul;
                    Name1 = VideoName1 + " #" + Proponowane_NagrajTag[0].OdKogo;
                }
                else if (Proponowane_NagrajTag.Count == 2)
                {
                    VideoName1 = string.Empty + Proponowane_NagrajTag[0].Tytul;
                    Name1 = VideoName1 + " #" + Proponowane_NagrajTag[0].OdKogo;

                    VideoName2 = string.Empty + Proponowane_NagrajTag[1].Tytul;
                    Name2 = VideoName2 + " #" + Proponowane_NagrajTag[1].OdKogo;
                }
                else if (Proponowane_NagrajTag.Count == 3)
                {
                    VideoName1 = string.Empty + Proponowane_NagrajTag[0].Tytul;
                    Name1 = VideoName1 + " #" + Proponowane_NagrajTag[0].OdKogo;

                    VideoName2 = string.Empty + Proponowane_NagrajTag[1].Tytul;
                    Name2 = VideoName2 + " #" + Proponowane_NagrajTag[1].OdKogo;

                    VideoName3 = string.Empty + Proponowane_NagrajTag[2].Tytul;
                    Name3 = VideoName3 + " #" + Proponowane_NagrajTag[2].OdKogo;
                }

                // The first suggestion is preselected, so confirming without a click records entry
                // 0.
                Name = Name1;
                IdTagu = 0;
            }
            else if (IdAnim == 2)
            {
                // Panel 2 gets one random tag per opening; it stays fixed until the next AnimGo.
                Tag_Proponowany = Tag_NagrajTag[Random.Range(0, Tag_NagrajTag.Count)];
                Name = Tag_Proponowany;
            }

            // Integer Random.Range excludes the top, so Rec is 3 to 6 and Edit is 3 to 7.
            guiFilm.Rec = Random.Range(0, 4) + 3;
            guiFilm.Edit = Random.Range(0, 5) + 3;
            Rec = guiFilm.Rec;
            Edit = guiFilm.Edit;
            Public = guiFilm.Public;

            // Matches the preselection of entry 0; the alpha fade in stage 2 makes it appear.
            GUI_S[7].normal.textColor = new Color32(98, 184, 224, 255);
            etapAnimOn = 1;
        }
        else
        {
            if (etapAnimOn == 1)
            {
                // Multiplicative growth: at 60 frames per second each frame scales przesun by
                // about 1.167, so from 1 it passes 230 after about 35 frames, near 0.6 seconds.
                przesun += przesun * 10 * Time.deltaTime;

                // Each rect is rebuilt from its base in GUI_RS, so the offset never accumulates on
                // top of an earlier frame's position.
                int i = 0; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
                i = 1; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
                i = 2; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
                i = 3; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
                i = 4; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
                i = 5; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);
                i = 6; GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesun, GUI_RS[i].width, GUI_RS[i].height);

                // Once the header has moved 60 reference pixels, guiFilm's AnimPasek is turned on,
                // only if it is not already on.
                if (przesun > Liczba_60__H && !guiFilm.AnimPasek)
                {
                    guiFilm.AnimPasek = true;
                }

                // Past 230 reference pixels the guiFilm rects 8 and 9 get the taller heights; exit
                // sets them back to the 247 and 195 values.
                if (przesun > Liczba_230_H)
                {
                    guiFilm.GUI_R[8] = new Rect(guiFilm.GUI_R[8].x, guiFilm.GUI_R[8].y, guiFilm.GUI_R[8].width, Liczba_280_H);
                    guiFilm.GUI_R[9] = new Rect(guiFilm.GUI_R[9].x, guiFilm.GUI_R[9].y, guiFilm.GUI_R[9].width, Liczba_205_H);
                    etapAnimOn = 2;
                }
            }
            else if (etapAnimOn == 2)
            {
                if (IdAnim == 1)
                {
                    // Alpha rises by 4 per second, so a fade from 0 takes about a quarter second.
                    GUI_S[7].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[8].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[9].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[11].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[1] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[2] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[3] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[4] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[15].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[16].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    // Completion is judged on GUI_C[2] only; returning etapAnimOn to 0 makes the
                    // next opening prepare its data again.
                    if (GUI_C[2].a >= 1)
                    {
                        etapAnimOn = 0;
                        AnimON = false;
                    }
                }
                else if (IdAnim == 2)
                {
                    GUI_S[11].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[15].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[16].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[17].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[18].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_S[19].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[1] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[2] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[3] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    GUI_C[4] += new Color(0, 0, 0, 4 * Time.deltaTime);
                    if (GUI_C[2].a >= 1)
                    {
                        etapAnimOn = 0;
                        AnimON = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows why an action button was refused. With no message animating it sets the text and
    /// starts the animation; with one already running it swaps the text and sets guiBack's time,
    /// text alpha and PrzesunNapis to the values below instead.
    /// </summary>
    private void Komunikat(string czynnosc)
    {
        if (!guiBack.AnimKomunikat)
        {
            // Both conditions are checked in turn, so when both fail the TextString[40] text,
            // assigned second, is the one shown.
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
            else
            {
                if (czynnosc == LG_Script.TextString[41])
                {
                    guiBack.KomunikatText = LG_Script.TextString[24];
                    guiBack.AnimKomunikat = true;

                }
                else if (czynnosc == LG_Script.TextString[48])
                {
                    guiBack.KomunikatText = LG_Script.TextString[25];
                    guiBack.AnimKomunikat = true;
                }
                else if (czynnosc == LG_Script.TextString[266])
                {
                    guiBack.KomunikatText = LG_Script.TextString[267];
                    guiBack.AnimKomunikat = true;
                }
                else if (czynnosc == "NIE")
                {
                    // The NIE label is compared as a literal string rather than a TextString
                    // entry; labels matching no case show nothing.
                    guiBack.KomunikatText = "//" + LG_Script.TextString[26];
                    guiBack.AnimKomunikat = true;
                }
            }
        }
        else
        {
            // The same label cases as above, but applied to the message already on screen.
            if (czynnosc == LG_Script.TextString[38])
            {
                if (guiBack.real_exp < 2)
                {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.time = 0.01f;
                    guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    // The start offset is 20 reference pixels to the left, scaled by the saved
                    // screen width.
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
            else
            {
                if (czynnosc == LG_Script.TextString[41])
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
                else if (czynnosc == LG_Script.TextString[266])
                {
                    guiBack.KomunikatText = LG_Script.TextString[267];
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

    }

    /// <summary>
    /// Slides the confirm button right from its base; when it has moved further than its own width
    /// it ends and starts exit, which runs on the next frame.
    /// </summary>
    void AnimEndVoid()
    {
        // Example: at 60 frames per second each frame scales przesunEnd by about 1.233, so from 1
        // it passes a 100 pixel width in about 22 frames.
        przesunEnd += przesunEnd * 14 * Time.deltaTime;

        GUI_R[12] = new Rect(GUI_RS[12].x + przesunEnd, GUI_RS[12].y, GUI_RS[12].width, GUI_RS[12].height);

        if (przesunEnd > GUI_R[12].width)
        {
            /////ANIMACJA/////
            AnimEnd = false;
            exiT = true;


        }
    }

    /// <summary>
    /// Leaving the screen has three stages. Stage 0 fades a cover in. Stage 1 resets every screen
    /// to its resting state in a single frame while covered. Stage 2 fades the cover out.
    /// </summary>
    void exit() //wychodzenie
    {
        // Stage 0 raises both cover alphas by 5 per second; moving on needs both above 1, and both
        // are then set to exactly 1.
        if (etapExit == 0)
        {
            guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);       //ANIMACJA W GUI
            guiFilm.GUI_C[3] += new Color(0, 0, 0, 5 * Time.deltaTime);

            if (guiBack.GUI_C[7].a > 1 && guiFilm.GUI_C[3].a > 1)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1f);
                guiFilm.GUI_C[3] = new Color(guiFilm.GUI_C[3].r, guiFilm.GUI_C[3].g, guiFilm.GUI_C[3].b, 1f);
                etapExit = 1;
            }
        }
        else if (etapExit == 1)
        {
            // Stage 1 runs in a single frame while the cover is opaque, so the jump of every
            // position and alpha back to its resting value is not seen.
            guiFilm.GUI_C[0] = new Color(guiFilm.GUI_C[0].r, guiFilm.GUI_C[0].g, guiFilm.GUI_C[0].b, 0f);
            guiFilm.GUI_C[1] = new Color(guiFilm.GUI_C[1].r, guiFilm.GUI_C[1].g, guiFilm.GUI_C[1].b, 0f);
            guiFilm.GUI_C[2] = new Color(guiFilm.GUI_C[2].r, guiFilm.GUI_C[2].g, guiFilm.GUI_C[2].b, 0f);

            GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0f);

            //////
            guiFilm.GUI_S[1].normal.textColor = new Color(guiFilm.GUI_S[1].normal.textColor.r, guiFilm.GUI_S[1].normal.textColor.g, guiFilm.GUI_S[1].normal.textColor.b, 0f);
            guiFilm.GUI_S[2].normal.textColor = new Color(guiFilm.GUI_S[2].normal.textColor.r, guiFilm.GUI_S[2].normal.textColor.g, guiFilm.GUI_S[2].normal.textColor.b, 0f);
            guiFilm.GUI_S[3].normal.textColor = new Color(guiFilm.GUI_S[3].normal.textColor.r, guiFilm.GUI_S[3].normal.textColor.g, guiFilm.GUI_S[3].normal.textColor.b, 0f);
            guiFilm.GUI_S[4].normal.textColor = new Color(guiFilm.GUI_S[4].normal.textColor.r, guiFilm.GUI_S[4].normal.textColor.g, guiFilm.GUI_S[4].normal.textColor.b, 0f);
            GUI_S[0].normal.textColor = new Color(GUI_S[0].normal.textColor.r, GUI_S[0].normal.textColor.g, GUI_S[0].normal.textColor.b, 0f);
            GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r, GUI_S[1].normal.textColor.g, GUI_S[1].normal.textColor.b, 0f);
            GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r, GUI_S[2].normal.textColor.g, GUI_S[2].normal.textColor.b, 0f);
            GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, 0f);
            GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 0f);
            GUI_S[5].normal.textColor = new Color(GUI_S[5].normal.textColor.r, GUI_S[5].normal.textColor.g, GUI_S[5].normal.textColor.b, 0f);
            GUI_S[6].normal.textColor = new Color(GUI_S[6].normal.textColor.r, GUI_S[6].normal.textColor.g, GUI_S[6].normal.textColor.b, 0f);
            ////////

            guiFilm.raz = 0;
            // Rects 0 to 6 return to base plus 1, the same offset the next AnimGo starts from.
            przesun = 1;
            // Restores the heights that AnimGo stage 1 enlarged.
            guiFilm.GUI_R[8] = new Rect(guiFilm.GUI_R[8].x, guiFilm.GUI_R[8].y, guiFilm.GUI_R[8].width, Liczba_247_H);
            guiFilm.GUI_R[9] = new Rect(guiFilm.GUI_R[9].x, guiFilm.GUI_R[9].y, guiFilm.GUI_R[9].width, Liczba_195_H);
            etapAnimOn = 0;

            int a = 0;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);
            a = 1;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);
            a = 2;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);
            a = 3;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);
            a = 4;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);
            a = 5;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);
            a = 6;
            GUI_R[a] = new Rect(GUI_RS[a].x, GUI_RS[a].y + przesun, GUI_RS[a].width, GUI_RS[a].height);

            // Panel colours go back to zero alpha so the next AnimGo fade starts from transparent.
            a = 1;
            GUI_C[a] = new Color(GUI_C[a].r, GUI_C[a].g, GUI_C[a].b, 0);
            a = 2;
            GUI_C[a] = new Color(GUI_C[a].r, GUI_C[a].g, GUI_C[a].b, 0);
            a = 3;
            GUI_C[a] = new Color(GUI_C[a].r, GUI_C[a].g, GUI_C[a].b, 0);
            a = 4;
            GUI_C[a] = new Color(GUI_C[a].r, GUI_C[a].g, GUI_C[a].b, 0);

            a = 7;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 8;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 9;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 11;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 15;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 16;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 17;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 18;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
            a = 19;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);

            a = 12;
            guiFilm.GUI_S[a].normal.textColor = new Color(guiFilm.GUI_S[a].normal.textColor.r, guiFilm.GUI_S[a].normal.textColor.g, guiFilm.GUI_S[a].normal.textColor.b, 0);
            a = 13;
            guiFilm.GUI_S[a].normal.textColor = new Color(guiFilm.GUI_S[a].normal.textColor.r, guiFilm.GUI_S[a].normal.textColor.g, guiFilm.GUI_S[a].normal.textColor.b, 0);
            a = 14;
            guiFilm.GUI_S[a].normal.textColor = new Color(guiFilm.GUI_S[a].normal.textColor.r, guiFilm.GUI_S[a].normal.textColor.g, guiFilm.GUI_S[a].normal.textColor.b, 0);
            a = 15;
            guiFilm.GUI_S[a].normal.textColor = new Color(guiFilm.GUI_S[a].normal.textColor.r, guiFilm.GUI_S[a].normal.textColor.g, guiFilm.GUI_S[a].normal.textColor.b, 0);

            ////////////////////////////////////////
            guiFilm.skala = Liczba_839_W;
            guiFilm.AnimPasek = false;
            guiFilm.input = false;
            guiFilm.menuID = 0;
            guiFilm.GUI_R[5] = guiFilm.GUI_RS[5];     //pasek pod filmikiem
            // Setting the delay to 0 lets the action buttons in SGUI take clicks again, since they
            // need przesunRedBlockDelay at or below 0.5.
            guiFilm.przesunRedBlockDelay = 0;

            //////////////////
            guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0);
            guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1);
            guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];      //pasek pod upbelka

            guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];      //GÓRA NAZWA
            a = 10;
            guiUpBelka.GUI_S[a].normal.textColor = new Color(guiUpBelka.GUI_S[a].normal.textColor.r, guiUpBelka.GUI_S[a].normal.textColor.g, guiUpBelka.GUI_S[a].normal.textColor.b, 1);
            a = 11;
            guiUpBelka.GUI_S[a].normal.textColor = new Color(guiUpBelka.GUI_S[a].normal.textColor.r, guiUpBelka.GUI_S[a].normal.textColor.g, guiUpBelka.GUI_S[a].normal.textColor.b, 0);
            a = 12;
            guiUpBelka.GUI_S[a].normal.textColor = new Color(guiUpBelka.GUI_S[a].normal.textColor.r, guiUpBelka.GUI_S[a].normal.textColor.g, guiUpBelka.GUI_S[a].normal.textColor.b, 0);
            guiUpBelka.CenterName = LG_Script.TextString[4];            //GÓRA NAZWA
            guiUpBelka.ToName = LG_Script.TextString[8];
            guiUpBelka.LastName = string.Empty;

            // Text area and suggestion styles get the default pair of colours at zero alpha, ready
            // for panel 2's fade.
            GUI_S[17].normal.textColor = new Color32(0, 0, 0, 0);
            GUI_S[19].normal.textColor = new Color32(98, 184, 224, 0);

            guiUpBelka.GUI_R[3] = guiUpBelka.GUI_RS[3];

            guiUpBelka.GUI_C[2] = new Color(guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b, 1);       //WIDEO
            guiUpBelka.GUI_C[3] = new Color(guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b, 1);
            guiUpBelka.GUI_C[4] = new Color(guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b, 1);
            guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0);

            guiUpBelka.GUI_S[10].normal.textColor = new Color(1, 1, 1, 1);
            guiUpBelka.GUI_S[2].normal.textColor = new Color(guiUpBelka.GUI_S[2].normal.textColor.r, guiUpBelka.GUI_S[2].normal.textColor.g, guiUpBelka.GUI_S[2].normal.textColor.b, 1);
            guiUpBelka.GUI_S[3].normal.textColor = new Color(guiUpBelka.GUI_S[3].normal.textColor.r, guiUpBelka.GUI_S[3].normal.textColor.g, guiUpBelka.GUI_S[3].normal.textColor.b, 1);
            guiUpBelka.GUI_S[4].normal.textColor = new Color(guiUpBelka.GUI_S[4].normal.textColor.r, guiUpBelka.GUI_S[4].normal.textColor.g, guiUpBelka.GUI_S[4].normal.textColor.b, 1);

            guiVideo.Off = false;
            guiVideo.On = true;
            guiVideo.offAll = false;
            guiUpBelka.On = true;
            ////////////////
            guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
            guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);
            ///////////////////
            guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat("Screen.w") / 854;
            guiAnimDrzewko.przesunPrzycisk = 1;
            guiAnimDrzewko.kariera = false;
            guiAnimDrzewko.etapKariera = 0;
            /////////////
            przesunEnd = 1f;
            GUI_R[12] = new Rect(GUI_RS[12].x + przesunEnd, GUI_RS[12].y, GUI_RS[12].width, GUI_RS[12].height);
            /////////////
            guiVideo.Rec = Rec;
            guiVideo.Edit = Edit;
            guiVideo.Public = Public;

            // Both panels record under the TextString[265] category; they differ in which interest
            // entry drops and which counter rises.
            if (IdAnim == 1)
            {
                guiVideo.Nazwa = Name;
                guiVideo.Kategoria = LG_Script.TextString[265];
                // Removing the used suggestion frees a slot, so PropozycjaNagraniaTagu can add
                // another while fewer than 3 remain.
                Proponowane_NagrajTag.RemoveAt(IdTagu);
                // Interest drops by 15 to 34, since the integer Random.Range top is excluded, and
                // is held at 0 rather than going negative.
                guiFilm.recordVlogInterest[3] -= Random.Range(15, 35);
                if (guiFilm.recordVlogInterest[3] < 0)
                {
                    guiFilm.recordVlogInterest[3] = 0;
                }
                Tag_InnyTagLocznie += 1;
            }
            else if (IdAnim == 2)
            {
                guiVideo.Nazwa = Name;
                guiVideo.Kategoria = LG_Script.TextString[265];
                guiFilm.recordVlogInterest[4] -= Random.Range(15, 35);
                if (guiFilm.recordVlogInterest[4] < 0)
                {
                    guiFilm.recordVlogInterest[4] = 0;
                }
                Tag_WlasnyTagLoncznie += 1;
            }
            // Set after Nazwa, Kategoria and the stats, so every field is in place when the flag
            // is raised.
            guiVideo.NewVideo = true;
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 0);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 0);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 0);
            // IdAnim 0 stops SGUI drawing either panel, and the cleared names make the next
            // opening start empty.
            IdAnim = 0;
            Name = string.Empty;
            Tag_WlasnyTagName = string.Empty;
            // Moves straight to uncovering on the next frame.
            etapExit = 2;
        }
        else if (etapExit == 2)
        {
            // Stage 2 mirrors stage 0; both alphas must fall below 0 before they are set to
            // exactly 0 and exiT is cleared.
            guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);       //ANIMACJA W GUI
            guiFilm.GUI_C[3] -= new Color(0, 0, 0, 5 * Time.deltaTime);

            if (guiBack.GUI_C[7].a < 0 && guiFilm.GUI_C[3].a < 0)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                guiFilm.GUI_C[3] = new Color(guiFilm.GUI_C[3].r, guiFilm.GUI_C[3].g, guiFilm.GUI_C[3].b, 0);
                etapExit = 0;
                exiT = false;
            }
        }
    }

    /// <summary>
    /// Restyles the two action buttons for their current labels in one call when sprawdz is set,
    /// then clears the flag.
    /// </summary>
    void Sprawdzanie()
    {
        // The first button has three looks (TextString[38], TextString[266], anything else); the
        // second has only two, so a TextString[266] label there gets the fallback look.
        if (czynnosc1 == LG_Script.TextString[38])
        {
            GUI_S[0].normal.background = GUI_S[0].active.background;
            GUI_S[3].normal.textColor = new Color32(81, 176, 85, 255);
        }
        else if (czynnosc1 == LG_Script.TextString[266])
        {
            GUI_S[0].normal.background = GUI_S[0].active.background;
            GUI_S[3].normal.textColor = new Color32(255, 152, 0, 255);
        }
        else
        {
            GUI_S[0].normal.background = GUI_S[0].focused.background;
            GUI_S[3].normal.textColor = new Color32(243, 68, 56, 255);
        }
        if (czynnosc2 == LG_Script.TextString[38])
        {
            GUI_S[1].normal.background = GUI_S[1].active.background;
            GUI_S[4].normal.textColor = new Color32(81, 176, 85, 255);
        }
        else
        {
            GUI_S[1].normal.background = GUI_S[1].focused.background;
            GUI_S[4].normal.textColor = new Color32(243, 68, 56, 255);
        }
        // Clearing the flag makes this a one-shot update; setting sprawdz again after a label
        // change restyles the buttons.
        sprawdz = false;
    }

    ///////GUI///////
}
