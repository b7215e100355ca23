/*
 * Runs an animated immediate-mode GUI panel where the player pays a price that rises with each
 * purchase, picks one of three upper options and then one of two lower potions, and so earns one
 * of six abilities, each with up to three levels, whose effects are written into other components.
 * Start scales every rect, font size and text offset from an 854x480 layout to the saved screen
 * size, and keeps the scaled rects in GUI_RS as resting positions. SGUI draws the panel; apart
 * from paying the price, it answers clicks by setting flags and indices. Update then runs each
 * flagged animation as a small staged state machine that moves GUI_R entries relative to GUI_RS
 * and fades colour alphas. Opening and closing share etapOn and przesunTlo, and closing puts every
 * rect back and clears the chosen option and ability. The purchase is completed at the end of
 * AnimPotions, which reapplies all ability effects through ZdolnosciDodaj.
 */
using System.Collections.Generic;
using UnityEngine;

public class BractwoW : MonoBehaviour
{
    public GUIBack guiBack;
    public ElemetyMask guiMask;
    public GUIUpBelka guiUpBelka;
    public Miasto miasto;
    public Odpoczynek odpoczynek;

    /// <summary>
    /// Live rects that SGUI draws; Start scales them to the screen, and the animations rewrite them
    /// each frame as offsets from the matching GUI_RS entry.
    /// </summary>
    public List<Rect> GUI_R;								//Rozmiary GUI
    /// <summary>
    /// Resting rects copied from GUI_R after scaling and the screen offset. Animations compute
    /// positions from these, so they stay fixed; the exception is the end of AnimON and AnimOFF,
    /// which rebases entries 0 and 1.
    /// </summary>
    public List<Rect> GUI_RS;								//Stałe Rozmiary GUI
    public List<GUIStyle> GUI_S; 							//Style GUI
    /// <summary>
    /// Design font sizes recorded in Start before scaling, one per GUI_S entry, so the scale factor
    /// is applied to the 854x480 size and not to an already scaled one.
    /// </summary>
    public List<int> GUI_S_Size; 							//Rozmiary czcionek
    /// <summary>
    /// Design content offsets recorded in Start before they are scaled.
    /// </summary>
    public List<Vector2> GUI_SA; 							//Przesunięcie tekstu
    public List<Color> GUI_C;								//Kolory GUI

    /// <summary>
    /// Scratch rect that receives the scaled values before they are written back into GUI_R.
    /// </summary>
    public Rect wartosc;									//Do przeliczania rozmiaru
    /// <summary>
    /// Scratch rect holding the design size divided by each rect field, the divisor used to get
    /// wartosc.
    /// </summary>
    public Rect wynik;										//Do przeliczania rozmiaru
    /// <summary>
    /// Diagonal of the saved screen size, used as the base for font scaling.
    /// </summary>
    public float Pitagoras;									//Do przeliczania czcionek
    public float textScale;									//Do przeliczania czcionek

    //Potki
    public List<PotionII> Potki;							//Tekstury i opisy potków
    public List<Texture2D> PotionTexture;					//Tekstury

    public List<BractwoZdolnosci> ZdolnosciBractwa; 		//Dane zdolnosci Bractwa

    //AnimON
    public bool AnimOn;										//Animacja pojawienia
    public bool AnimOff;									//Animacja znikania
    public float przesunTlo; 								//Przesunięcie Tło i górnej belki

    /// <summary>
    /// 0 when nothing is chosen, 1 to 3 for an upper option, 4 to 9 for a lower potion (twice the
    /// upper option plus 2 or 3). SGUI uses it to pick which row shows the name label.
    /// </summary>
    public int ID_Pakietu;									//Podzejrzane pakiety

    //AnimONPotion
    public bool AnimOnPotion;								//Animacja pojawnienia się potków
    /// <summary>
    /// Step of AnimONPotion: 0 while the slide runs, 1 for the frame that ends it.
    /// </summary>
    public int etapOnPotion;
    public float przesunY; 									//Przesuniecie skrzyni na potki, elementu napisu "Wybierz..." i tła górnych potków

    //AnimONPotionX
    public bool AnimOnPotionX;								//Animacja pojawnienia się potków po bokach i napisów pod nimi
    /// <summary>
    /// Step of AnimONPotionX: 0 places the rows and loads textures, 1 slides them.
    /// </summary>
    public int etapOnPotionX;
    public float przesunX; 									//Przesunięcie potków po bokach (Animacja)

    //AnimacjaPrzesunieciaPotion
    public bool AnimOnPrzesunieciaPotion;					//Animacja przesunięcia żółtego tła
    /// <summary>
    /// Step of AnimacjaPrzesunieciaPotion: 0 setup, 1 sink and fade in, 2 wait, 3 rise and fade
    /// out.
    /// </summary>
    public int etapOnPrzesunieciaPotion;
    public float timePrzesunieciaPotion; 					//Czas jaki odczekuje tło na dole po przesunięciu
    /// <summary>
    /// Index into GUI_R of the last pressed choice button; the sink animation moves this rect, and
    /// the name label is drawn at its GUI_RS rect.
    /// </summary>
    public int ID_Rect; 									//Numer rect, w którym będzie przesunięte gui
    public float przesunPrzesunieciaPotionY; 				//Przesunięcie animacji żółtego tła
    public string Nazwa; 									//Nazwa potka pod tłem

    //AnimPotions
    public string NazwaDown;								//Drugi opis w okienku
    public bool AnimPotion;									//Animacja pojawnienia się opisu nad przyciskiem zdobycia potki
    /// <summary>
    /// Step of AnimPotions, 0 to 5, each step one phase of the reward sequence.
    /// </summary>
    public int etapPotion;
    public float przesunBrother;							//Przesunięcie braci z przodu

    public bool randomCz;									//Aktywowanie animacji cząsteczek
    /// <summary>
    /// Index 0 to 5 into ZdolnosciBractwa for the ability being granted and shown in the panel;
    /// even values belong to the left lower potion.
    /// </summary>
    public int IdZdolnosci;									//ID wybranej zdolności z przedu
    public string Opis;

	private GameObject LG;								//Cały język
	private Languages LG_Script;

    //==================================================Liczba
    public float Liczba_435_H;
    public float Liczba_850_W;
    public float Liczba_400_H;
    public float Liczba_M_335_H;
    public float Liczba_390_H;
    public float Liczba_70_H;
    public float Liczba_85_H;
    public float Liczba_550_W;
    public float Liczba_85_W;
    public float Liczba_100__H;
    public float Liczba_360_H;
    public float Liczba_1000_W;
    public float Liczba_300__H;
    public float Liczba_830__H;
    public float Liczba_M_40_W;
    public float Liczba_50___W;
    public float Liczba_0i08_W;
    public float Liczba_0i05_W;
    public float Liczba_300_H;

    //Stałe Zablokowane

    public bool DzisiajByl;									//Gdy skoro aktywuje się kupi to nie będzie mieć więcej możliwości w tej sesji

    /// <summary>
    /// Upper option 1 to 3, stored when its sink animation starts; it picks the potion textures and
    /// names of the lower row and the upper button that drops in AnimPotions.
    /// </summary>
    public int Pakiet_Tymczasowo;							//Gdy użytkownik wybierze pakiet to bęzie jego numer przechowywany tutaj do rozpatrzenia

    /// <summary>
    /// Last lower choice (1 or 2) and, below, last upper choice (1 to 3); SGUI combines them into
    /// IdPakietGD.
    /// </summary>
    public int pakiet_Dolny;
    public int pakiet_Gorny;
    /// <summary>
    /// 1 to 6; minus one, it is the index of the ability the reward button grants.
    /// </summary>
    public int IdPakietGD; 									//Dolny Górny

    /// <summary>
    /// Step shared by AnimON and AnimOFF: 0 sets up, 1 animates. Both reset it to 0 when done, so
    /// the two must not run at the same time.
    /// </summary>
    public int etapOn;
    /// <summary>
    /// Price of one entry, 50 plus 50 per earlier purchase; recomputed each time AnimON starts.
    /// </summary>
    public int CenaBractwa; 								//Cena kupna acesu do bractwa
    /// <summary>
    /// Purchases so far, counted when a reward is granted; each one raises CenaBractwa by 50.
    /// </summary>
    public int IleRazKupiono; 								//Ile razy

    //Efekt początku animacji potków
    public float przesunPotion_1; 							//Przesunięcie dolnego potka w górę lub górnego w dół

    /// <summary>
    /// Seconds waited in the last AnimPotions step before the reward is granted; it counts down,
    /// and within this class only AnimOFF sets it back to 2.
    /// </summary>
    public float timeBlue; 									//Czas jako piorwszy etap animacji, przez ten czas panel jest podświeTlony

    /// <summary>
    /// Sub-step of that last step: 0 grants the reward, 1 fades the flash overlay.
    /// </summary>
    public int etapLocal; 									//Od animacji braci z przodu do zniknięcia podświetlonego panelu i słowa, zablokowane

    //Cząsteczki
    public List<Czasteczka> ListaCzasteczek; 				//Wyświetlone czasteczki GUI
    /// <summary>
    /// Countdown to the next particle spawn; a new random delay is drawn after each spawn.
    /// </summary>
    public float timeNextCzasteczka; 						//Czas odczekania w sekundach przed wystawieniem następnej cząstki

    public Powiadomienia powiadomienia;
    public GUIVideo guiVideo;
    public GUIGra guiGra;


    //===================================================Wykonywanie Startu

    // Use this for initialization
    void Start()
    {
        //Childern
		LG = GameObject.Find("Languages");
		// LG_Script must be set before Zdolnosci and the potion names read TextString below.
		LG_Script = LG.GetComponent<Languages>();

        //=========================================================Liczba
        Liczba_435_H = 435.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        // Each constant is its design value times the saved width over 854, or the saved height
        // over 480; for example, with a saved height of 960, Liczba_400_H becomes 400*960/480 =
        // 800.
        Liczba_850_W = 850.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_400_H = 400.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_M_335_H = -335.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_390_H = 390.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_70_H = 70.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_85_H = 85.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_550_W = 550.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_85_W = 85.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_100__H = 100.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_360_H = 360.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_1000_W = 1000.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_300__H = 300.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_830__H = 830.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
        Liczba_M_40_W = -40.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_50___W = 50.0f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_0i08_W = 0.08f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_0i05_W = 0.05f * PlayerPrefs.GetFloat("Screen.w") / 854.0f;
        Liczba_300_H = 300.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;

        //Przypisanie Zdolności
        Zdolnosci();

        //=====================================================Odgórne przypisane wielkości
        //Przypisanie rozmiarów
        for (int i = 0; i < GUI_S.Count; i++)
        {
            //Zapisywanie przypisanych wartości stałych rozmiarów czcionek
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }
        //Przypisanie przesunięcia tekstu
        for (int i = 0; i < GUI_S.Count; i++)
        {
            //Zapisywanie przypisanych wartości stałego przesunięcia tekstu
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        //Uzyskanie wyniku
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));


        //=====================================================Skalowanie rozmiarów
        for (int i = 0; i < GUI_R.Count; i++)
        {
            // Divides the design size by the rect field, then the screen size by that result,
            // which equals field * screen / design. For x = 427 on a saved width of 1708: 854/427
            // = 2, then 1708/2 = 854. A zero field gives an infinite float divisor and so scales
            // to 0.
            wynik.x = 854 / GUI_R[i].x;
            wynik.y = 480 / GUI_R[i].y;
            wynik.width = 854 / GUI_R[i].width;
            wynik.height = 480 / GUI_R[i].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[i] = wartosc;

            // Rects 8, 9, 10 and 12 are drawn inside the group at GUI_R[11], and 15, 16 and 17
            // inside the group at GUI_R[14], so their coordinates are group-relative and take no
            // screen offset. Rect 20 only has its height extended by the vertical offset; every
            // other rect is shifted by both offsets.
            if (i == 8 || i == 9 || i == 10 || i == 12 || i == 15 || i == 16 || i == 17)
                GUI_R[i] = new Rect(GUI_R[i].x, GUI_R[i].y, GUI_R[i].width, GUI_R[i].height);
            else if (i == 20)
                GUI_R[i] = new Rect(GUI_R[i].x, GUI_R[i].y, GUI_R[i].width, GUI_R[i].height + PlayerPrefs.GetFloat("przesunPosition.y"));
            else
                GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
        }

        //======================================================Skalowanie Czcionek
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // 979.6509 is the diagonal of the 854x480 layout, so fonts scale with the screen
            // diagonal; a size-20 style on 1708x960 (diagonal about 1959.3) becomes 40. The int
            // cast truncates.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        //=========================================Zapisywanie pierwotnych rozmiarów GUI
        for (int i = 0; i < GUI_R.Count; i++)
            GUI_RS.Add(GUI_R[i]);

        //=======================================================Skalowanie Przesunięcia tekstu
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Content offsets scale per axis like the rects, from the unscaled values kept in
            // GUI_SA.
            GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
        }

        //=========================================================Opisy potków
        Potki[0].name[0] = LG_Script.TextString[389];
        // Each of the three upper options has two lower potion names, which SGUI puts in the label
        // of the lower buttons.
        Potki[0].name[1] = LG_Script.TextString[390];
        Potki[1].name[0] = LG_Script.TextString[391];
        Potki[1].name[1] = LG_Script.TextString[392];
        Potki[2].name[0] = LG_Script.TextString[393];
        Potki[2].name[1] = LG_Script.TextString[394];
    }
    //===================================================Wykonywanie Update

    // Update is called once per frame
    void Update()
    {
        // Each flag runs its animation once per frame until the animation clears it, and several
        // can be active in the same frame.
        if (AnimOn)
            AnimON();
        if (AnimOff)
            AnimOFF();
        if (AnimOnPotion)
            AnimONPotion();
        if (AnimOnPrzesunieciaPotion)
            AnimacjaPrzesunieciaPotion();
        if (AnimOnPotionX)
            AnimONPotionX();
        if (AnimPotion)
            AnimPotions();
    }

    //===================================================Wykonywanie GUI
    public void SGUI()
    {
        //GUI_C[0]
        GUI.backgroundColor = GUI_C[0];
        // Uses GUI.Box and GUI.Button, so it has to be called during an OnGUI pass. Later calls
        // draw over earlier ones, which is why the flash box 22 comes last.
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);//Main - przyciemnienie

        GUI.backgroundColor = GUI_C[1];
        GUI.Box(GUI_R[1], string.Empty, GUI_S[1]);//Tło - tło pod opis

        // Header, description and price button are drawn only while rect 2's y stays above the
        // scaled -335 mark plus the vertical offset; AnimONPotion moves rect 2 up by nearly
        // Liczba_390_H.
        if (GUI_R[2].y > (Liczba_M_335_H + PlayerPrefs.GetFloat("przesunPosition.y")))
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(GUI_R[2], LG_Script.TextString[307], GUI_S[2]);//Nagłówek nad przyciskami zdobycia umiejętności

            GUI.backgroundColor = GUI_C[3];
            GUI.Box(GUI_R[3], Opis, GUI_S[3]);//Opis u góry strony

            GUI.backgroundColor = GUI_C[4];
            if (GUI.Button(GUI_R[4], string.Empty + CenaBractwa, GUI_S[4]))
            {
                // The price button only acts when its normal texture was set to onActive in
                // AnimON. That happens only when the brotherhood is unlocked, not already used
                // this session, and the coins cover the price, so comparing the textures works as
                // an enabled flag. Paying sets the disabled texture, so the ticket is paid once.
                if (GUI_S[4].normal.background == GUI_S[4].onActive.background)//Guzik cena braci z przodu
                {
                    // The price is taken from both guiBack.monety and odpoczynek.bractwo.
                    // AnimOnPotion then lifts rects 2 to 7 and the upper button group.
                    guiBack.monety -= CenaBractwa;
                    odpoczynek.bractwo -= CenaBractwa;
                    GUI_S[4].normal.background = GUI_S[4].onFocused.background;
                    AnimOnPotion = true;
                }
            }
        }

            //5,6 legenda
        if (GUI_R[5].y < (Liczba_435_H + PlayerPrefs.GetFloat("przesunPosition.y")))
        {
            // Legend, container and upper buttons are drawn only while rect 5's y is below the
            // scaled 435 mark plus the vertical offset.
            GUI.backgroundColor = GUI_C[5];
            GUI.Box(GUI_R[5], LG_Script.TextString[308], GUI_S[5]);//Napis nad potkami

            GUI.backgroundColor = GUI_C[6];
            GUI.Box(GUI_R[6], LG_Script.TextString[309], GUI_S[6]);//Napis u potkami

            GUI.backgroundColor = GUI_C[7];
            GUI.Box(GUI_R[7], string.Empty, GUI_S[7]);//Kontener z potkami

            //Grupowanie Grup przednich braci
            GUI.BeginGroup(GUI_R[11]);
            {
                GUI.backgroundColor = GUI_C[8];
                if (GUI.Button(GUI_R[8], string.Empty, GUI_S[8]))
                {
                    // A new choice is ignored while the previous sink animation runs, because that
                    // animation reads ID_Rect and ID_Pakietu until it ends.
                    if (!AnimOnPrzesunieciaPotion)
                    {
                        ID_Pakietu = 1;
                        pakiet_Gorny = 1;
                        ID_Rect = 8;
                        Nazwa = LG_Script.TextString[327] + "\n" + LG_Script.TextString[328];
                        // Highlight rect 12 jumps to the pressed button's x and keeps its own y,
                        // width and height.
                        GUI_R[12] = new Rect(GUI_R[ID_Rect].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height);
                        AnimOnPrzesunieciaPotion = true;
                    }
                }
                GUI.backgroundColor = GUI_C[9];
                if (GUI.Button(GUI_R[9], string.Empty, GUI_S[9]))
                {
                    if (!AnimOnPrzesunieciaPotion)
                    {
                        ID_Pakietu = 2;
                        pakiet_Gorny = 2;
                        ID_Rect = 9;
                        Nazwa = LG_Script.TextString[327] + "\n" + LG_Script.TextString[329];
                        GUI_R[12] = new Rect(GUI_R[ID_Rect].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height);
                        AnimOnPrzesunieciaPotion = true;
                    }
                }
                GUI.backgroundColor = GUI_C[10];
                if (GUI.Button(GUI_R[10], string.Empty, GUI_S[10]))
                {
                    if (!AnimOnPrzesunieciaPotion)
                    {
                        ID_Pakietu = 3;
                        pakiet_Gorny = 3;
                        ID_Rect = 10;
                        Nazwa = LG_Script.TextString[327] + "\n" + LG_Script.TextString[330];
                        GUI_R[12] = new Rect(GUI_R[ID_Rect].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height);
                        AnimOnPrzesunieciaPotion = true;
                    }
                }

                // Upper choices (1 to 3) label this row, and lower ones label the other group. The
                // label sits at the button's resting rect, so it stays put while the button itself
                // sinks.
                if (ID_Pakietu <= 3)
                {
                    GUI.backgroundColor = GUI_C[11];
                    GUI.Box(GUI_RS[ID_Rect], Nazwa, GUI_S[11]);//Napis brata nad warcono-przedstawiającym
                }

                GUI.backgroundColor = GUI_C[12];
                GUI.Box(GUI_R[12], string.Empty, GUI_S[12]);//PRZEDSTAWIACZ DRUGI
            }
            GUI.EndGroup();
        }

        // The lower row, its highlight, the reward button and the falling image are drawn only
        // while rect 13's x is below the scaled 850 mark; AnimONPotionX slides rect 13 left by
        // Liczba_550_W.
        if (GUI_R[13].x < Liczba_850_W + PlayerPrefs.GetFloat("przesunPosition.y"))
        {

            GUI.backgroundColor = GUI_C[13];
            GUI.Box(GUI_R[13], string.Empty, GUI_S[13]); //Warcaby

            GUI.BeginGroup(GUI_R[14]);
            {
                GUI.backgroundColor = GUI_C[15];
                if (GUI.Button(GUI_R[15], string.Empty, GUI_S[15]))
                {
                    if (!AnimOnPrzesunieciaPotion)
                    {
                        // Lower choices encode the upper option too: left gives 2*option + 2,
                        // right 2*option + 3, so option 2 gives 6 and 7. Both are above 3, which
                        // sends the label to this group.
                        ID_Pakietu = Pakiet_Tymczasowo * 2 + 2;
                        pakiet_Dolny = 1;
                        ID_Rect = 15;
                        // Reads Potki[Pakiet_Tymczasowo - 1], so Pakiet_Tymczasowo must already
                        // hold an upper option from 1 to 3.
                        Nazwa = LG_Script.TextString[331] + "\n" + Potki[Pakiet_Tymczasowo - 1].name[0];
                        GUI_R[17] = new Rect(GUI_R[ID_Rect].x, GUI_R[17].y, GUI_R[17].width, GUI_R[17].height);
                        AnimOnPrzesunieciaPotion = true;
                    }
                }
                GUI.backgroundColor = GUI_C[16];
                if (GUI.Button(GUI_R[16], string.Empty, GUI_S[16]))
                {
                    if (!AnimOnPrzesunieciaPotion)
                    {
                        ID_Pakietu = Pakiet_Tymczasowo * 2 + 3;
                        pakiet_Dolny = 2;
                        ID_Rect = 16;
                        Nazwa = LG_Script.TextString[331] + "\n" + Potki[Pakiet_Tymczasowo - 1].name[1];
                        GUI_R[17] = new Rect(GUI_R[ID_Rect].x, GUI_R[17].y, GUI_R[17].width, GUI_R[17].height);
                        AnimOnPrzesunieciaPotion = true;
                    }
                }

                if (ID_Pakietu > 3)
                {
                    GUI.backgroundColor = GUI_C[11];
                    GUI.Box(GUI_RS[ID_Rect], Nazwa, GUI_S[11]);//Napis pod dolnymi potkami
                }

                GUI.backgroundColor = GUI_C[17];
                GUI.Box(GUI_R[17], string.Empty, GUI_S[17]);//Kontener nad przyciskiem zdobycia zdolności
            }
            GUI.EndGroup();

            // The reward button is live only when both highlights have x of 0 or more, which they
            // get by being moved onto a pressed button. The chain below gives IdPakietGD = (upper
            // - 1) * 2 + lower, so upper 3 with lower 1 gives 5; a pair outside those ranges keeps
            // the previous value.
            if (GUI_R[12].x >= 0 && GUI_R[17].x >= 0)
            {
                //IdPakietGD
                if (pakiet_Gorny == 1 && pakiet_Dolny == 1)
                    IdPakietGD = 1;
                else if (pakiet_Gorny == 1 && pakiet_Dolny == 2)
                    IdPakietGD = 2;
                else if (pakiet_Gorny == 2 && pakiet_Dolny == 1)
                    IdPakietGD = 3;
                else if (pakiet_Gorny == 2 && pakiet_Dolny == 2)
                    IdPakietGD = 4;
                else if (pakiet_Gorny == 3 && pakiet_Dolny == 1)
                    IdPakietGD = 5;
                else if (pakiet_Gorny == 3 && pakiet_Dolny == 2)
                    IdPakietGD = 6;

                // An ability can be bought while it has fewer than three levels; at three, the
                // button text is greyed to alpha 100/255.
                if (ZdolnosciBractwa[IdPakietGD - 1].KtoryRaz < 3)
                {
                    if (GUI_S[18].normal.textColor.a <= 1f)
                        GUI_S[18].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI.backgroundColor = GUI_C[18];
                    // The click is ignored while AnimPotions runs, yet the button is still drawn
                    // because GUI.Button is evaluated first.
                    if (GUI.Button(GUI_R[18], LG_Script.TextString[332], GUI_S[18]) && !AnimPotion)//Dostępny
                    {
                        // The chosen brother and potion give the ability index 0..5 into
                        // ZdolnosciBractwa. For example, brother 2 with the right potion gives 4 -
                        // 1 = 3.
                        IdZdolnosci = IdPakietGD - 1;
                        AnimPotion = true;
                    }
                }
                else
                {
                    if (GUI_S[18].normal.textColor.a >= 1f)
                        GUI_S[18].normal.textColor = new Color32(0, 0, 0, 100);
                    GUI.backgroundColor = GUI_C[18];
                    if (GUI.Button(GUI_R[18], LG_Script.TextString[332], GUI_S[18]))//Nie Dostępny
                    {

                    }
                }
            }
            else
            {
                // Without both choices, a dimmed box stands in for the button, so nothing can be
                // clicked.
                if (GUI_S[18].normal.textColor.a >= 1f)
                    GUI_S[18].normal.textColor = new Color32(0, 0, 0, 100);
                GUI.backgroundColor = GUI_C[18];
                GUI.Box(GUI_R[18], LG_Script.TextString[332], GUI_S[18]);//Napis nad doskonałą cechą, przycisk
            }


            GUI.BeginGroup(GUI_R[20]);
            {
                GUI.backgroundColor = GUI_C[19];
                GUI.Box(GUI_R[19], string.Empty, GUI_S[19]);//Rozmiar obszaru na wyrzucanie cząsteczek

                // Particles run only while randomCz is set; once it is cleared, the list is
                // emptied so the next run starts without leftovers.
                if (randomCz)
                {
                    Czasteczki();
                }
                else if (ListaCzasteczek.Count != 0)
                {
                    ListaCzasteczek.Clear();//Clear the list
                }
            }
            GUI.EndGroup();
        }

        // Shows the title, effect and description of ZdolnosciBractwa[IdZdolnosci] as three boxes
        // on the same rect 23, with styles 23, 24 and 25. When the reward is granted, AnimPotions
        // moves rect 23 to rect 24's x.
        if (GUI_R[23].x < Liczba_830__H + PlayerPrefs.GetFloat("przesunPosition.y"))
        {
            GUI.backgroundColor = GUI_C[23];
            GUI.Box(GUI_R[23], string.Empty + ZdolnosciBractwa[IdZdolnosci].Tytul, GUI_S[23]);//Panel

            GUI.backgroundColor = GUI_C[24];
            GUI.Box(GUI_R[23], string.Empty + ZdolnosciBractwa[IdZdolnosci].CoDodaje, GUI_S[24]);//Panel

            GUI.backgroundColor = GUI_C[25];
            GUI.Box(GUI_R[23], string.Empty + ZdolnosciBractwa[IdZdolnosci].Opis, GUI_S[25]);

            GUI.BeginGroup(GUI_R[20]);
            {

                if (randomCz)
                {
                    Czasteczki();
                }
                else if (ListaCzasteczek.Count != 0)
                {
                    ListaCzasteczek.Clear();//Clear the list
                }
            }
            GUI.EndGroup();
        }
        // The close button exists only once colour 10 of guiUpBelka is fully opaque, which AnimON
        // sets at its end and AnimOFF fades away.
        if (guiUpBelka.GUI_C[10].a >= 1f)
        {
            GUI.backgroundColor = GUI_C[26];
            if (GUI.Button(GUI_R[26], string.Empty, GUI_S[26]))
            {
                // && binds tighter than ||, so closing starts either when opening is over and the
                // header is still shown, or when the ability panel colour is fully opaque.
                if (AnimOn == false && GUI_R[2].y > (Liczba_M_335_H + PlayerPrefs.GetFloat("przesunPosition.y")) || GUI_C[23].a >= 1f)
                {
                    AnimOff = true;
                }
            }
        }

        // Flash overlay; AnimPotions sets its alpha to 1.3 and lowers it by 4 per second, reaching
        // 0 after about 0.33 s.
        GUI.backgroundColor = GUI_C[22];
        GUI.Box(GUI_R[22], string.Empty, GUI_S[22]);

    }

    //==============================================Animacja pojawienia się ON
    void AnimON()
    {
        int index;

        //Generowanie Przesunięcia tła
        if (etapOn == 0)
        {
            // Stage 0 lasts one frame. It sets the slide distance and the price, then picks the
            // price button texture and the description from three cases: locked (the guiMask
            // colour is not fully opaque), already bought this session, or open. After two
            // purchases the price is 50 + 2*50 = 150.
            przesunTlo = Liczba_400_H; //Ustawienie wartości przycupnięcia rzeczy w górę

            //Pobieranie Ceny zdobycia Bractwa
            CenaBractwa = 50 + IleRazKupiono * 50;

            //Zablokowana część
            if (guiMask.IndexExp_Inne[1].IndexColor.a >= 1.0f)
            {
                //Pobieranie ceny bilety
                if (DzisiajByl == false)
                {
                    if (guiBack.monety >= CenaBractwa)
                    {
                        // Only this branch sets the normal texture to onActive, which SGUI treats
                        // as the price being payable.
                        GUI_S[4].normal.background = GUI_S[4].onActive.background;
                        Opis = LG_Script.TextString[298] + "\n" + LG_Script.TextString[299] + "\n" + LG_Script.TextString[300] + "\n" + LG_Script.TextString[301] + "\n" + LG_Script.TextString[302] + "\n" + LG_Script.TextString[303];
                    }
                    else
                    {
                        GUI_S[4].normal.background = GUI_S[4].onFocused.background;
                        Opis = LG_Script.TextString[298] + "\n" + LG_Script.TextString[299] + "\n" + LG_Script.TextString[300] + "\n" + LG_Script.TextString[301] + "\n" + LG_Script.TextString[302] + "\n" + LG_Script.TextString[303];
                    }
                }
                else
                {
                    GUI_S[4].normal.background = GUI_S[4].onFocused.background;
                    Opis = LG_Script.TextString[317] + "\n" + LG_Script.TextString[318] + "\n" + LG_Script.TextString[319] + "\n" + LG_Script.TextString[320] + "\n" + LG_Script.TextString[321] + "\n" + LG_Script.TextString[322];
                }
            }
            else
            {
                GUI_S[4].normal.background = GUI_S[4].onFocused.background;
                Opis = LG_Script.TextString[310] + "\n" + LG_Script.TextString[311] + "\n" + LG_Script.TextString[312] + "\n" + LG_Script.TextString[313] + "\n" + LG_Script.TextString[314] + "\n" + LG_Script.TextString[315];
            }

            etapOn = 1;
        }
        //Przesunięcie
        else if (etapOn == 1)
        {
            //Spadanie z każdym klatką
            przesunTlo -= przesunTlo * 8f * Time.deltaTime;

            //Podlsunięcie elementów do oddówi do przodu
            index = 0; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);
            // przesunTlo shrinks by 8 times itself per second, so rects 0 and 1 ease from their
            // resting y to Liczba_400_H higher. At 60 fps each frame keeps about 0.867 of it; from
            // 400 (at 480 height) it drops under 1 after about 42 frames, 0.7 s.
            index = 1; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);
            // Alphas rise by 3 per second and may pass 1; the final step below sets them to
            // exactly 1.
            index = 2; GUI_C[index] += new Color(0, 0, 0, 3f * Time.deltaTime); //Napis
            index = 4; GUI_C[index] += new Color(0, 0, 0, 3f * Time.deltaTime); //Cena bilety
            index = 10; guiUpBelka.GUI_C[index] += new Color(0, 0, 0, 3f * Time.deltaTime); //Cena big
            index = 14; guiUpBelka.GUI_S[index].normal.textColor += new Color(0, 0, 0, 3f * Time.deltaTime); //PLN big

            index = 2; GUI_S[index].normal.textColor += new Color(0, 0, 0, 3f * Time.deltaTime); //Napis jak dostać karnet
            index = 3; GUI_S[index].normal.textColor += new Color(0, 0, 0, 3f * Time.deltaTime); //Napis opis
            index = 4; GUI_S[index].normal.textColor += new Color(0, 0, 0, 3f * Time.deltaTime); //Przycisk kupna Bractwa

            // Ends when the slide is within 1 pixel and the price button text alpha is not
            // negative.
            if (przesunTlo <= 1f)
            {
                if(GUI_S[4].normal.textColor.a >= -0.0f)
                { 
                    przesunTlo = 0f;
                    miasto.IDWybor = "0";
                    
                    index = 0; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);
                    index = 1; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);

                    //Zapisywanie wartości w tych Rektach
                    GUI_RS[0] = GUI_R[0];
                    // The lifted positions of rects 0 and 1 become their new resting positions.
                    // AnimOFF lowers them by the same Liczba_400_H and stores them again, so each
                    // opening must be followed by a closing, or the base drifts by that amount.
                    GUI_RS[1] = GUI_R[1];

                    //Finałowe ustawienie Bordsu kolorów
                    index = 2; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 1f);
                    index = 4; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 1f);
                    index = 10; guiUpBelka.GUI_C[index] = new Color(guiUpBelka.GUI_C[index].r, guiUpBelka.GUI_C[index].g, guiUpBelka.GUI_C[index].b, 1f);
                    index = 14; guiUpBelka.GUI_S[index].normal.textColor = new Color(guiUpBelka.GUI_S[index].normal.textColor.r, guiUpBelka.GUI_S[index].normal.textColor.g, guiUpBelka.GUI_S[index].normal.textColor.b, 1f);

                    index = 2; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 1f);
                    index = 3; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 1f);
                    index = 4; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 1f);

                    etapOn = 0;
                    AnimOn = false;
                }
            }
        }
    }

    //==============================================Animacja zniknięcia OFF
    void AnimOFF()
    {
        int index;

        //Zapisanie Animacji
        if (etapOn == 0)
        {

            // Same one-frame setup and easing as AnimON, but rects 0 and 1 move down from their
            // lifted base.
            przesunTlo = Liczba_400_H; //Ustawienie wartości przycupnięcia rzeczy w górę
            etapOn = 1;
        }
        //Wykonywanie Animacji
        else if (etapOn == 1)
        {
            //Spadanie z każdym klatką
            przesunTlo -= przesunTlo * 8f * Time.deltaTime;
            
            //Podlsunięcie elementów do góry
            index = 0; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);
            index = 1; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);
            index = 2; GUI_C[index] -= new Color(0, 0, 0, 3f * Time.deltaTime); //Napis
            index = 4; GUI_C[index] -= new Color(0, 0, 0, 3f * Time.deltaTime); //Cena bilety
            index = 23; GUI_C[index] -= new Color(0, 0, 0, 3f * Time.deltaTime); //Panel
            // The particle colour fades faster, at 8 per second against 3 for the rest.
            index = 21; GUI_C[index] -= new Color(0, 0, 0, 8f * Time.deltaTime); //Cząsteczki
            index = 10; guiUpBelka.GUI_C[index] -= new Color(0, 0, 0, 3f * Time.deltaTime); //Cena big
            index = 14; guiUpBelka.GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //PLN big

            index = 2; GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //Napis jak dostać karnet
            index = 3; GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //Napis opis
            index = 4; GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //Przycisk kupna
            index = 23; GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //Nazwa Zdol
            index = 24; GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //Co dodaje Zdol
            index = 25; GUI_S[index].normal.textColor -= new Color(0, 0, 0, 3f * Time.deltaTime); //Co dodaje Zdol

            //Zapisanie wszystkiego do notatek
            if (przesunTlo <= 1.0f)
            {
                // Ends when the slide is within 1 pixel and the price text is fully faded; at 3
                // per second from 1, the fade takes about 0.33 s. Then every rect returns to its
                // resting position, which undoes the AnimONPotion lift and the push to the right
                // made after a purchase.
                if(GUI_S[4].normal.textColor.a <= -0.0f)
                { 
                    //Wielkość wzorowe
                    for (int i = 0; i < GUI_R.Count; i++)
                        GUI_R[i] = GUI_RS[i];

                    //Ustawienie parametrów
                    przesunTlo = Liczba_400_H; //Ustawienie wartości przycupnięcia rzeczy w górę
                    // Start values the other animations count from. Within this class only this
                    // reset restores them, so after a reopen AnimONPotion, the sink animation and
                    // AnimPotions run with their full distances and times again.
                    przesunY = Liczba_390_H; //Przesunięcie skrzyni na potki, elementu napisu "Wybierz..." i tła górnych potków
                    przesunPrzesunieciaPotionY = Liczba_70_H; //Przesunięcie animacji żółtego tła
                    przesunBrother = Liczba_85_H;//Przesunięcie braci z przodu
                    timePrzesunieciaPotion = 0.25f; //Czas jaki odczekuje tło na dole po przesunięciu
                    timeBlue = 2f;//Czas jako piorwszy etap animacji, przez ten czas panel jest podświeTlony
                    Nazwa = "";//Nazwa potka pod tłem
                    NazwaDown = "";//Drugi opis w okienku
                    Pakiet_Tymczasowo = 0;//Gdy użytkownik wybierze pakiet to bęzie jego numer przechowywany tutaj do rozpatrzenia
                    IdZdolnosci = 0;//ID wybranej zdolności z przedu
                    ID_Pakietu = 0;//Podzejrzane pakiety
                    randomCz = false;//Aktywowanie animacji cząsteczek
                    timeNextCzasteczka = 0;
                    // The background of box 0 goes back to onActive; AnimPotions switched it to
                    // onFocused when the reward was granted.
                    GUI_S[0].normal.background = GUI_S[0].onActive.background;


                    przesunTlo = 0f;

                    //Podlsunięcie elementów do góry - ostatecznie do oryginlanego miejsca
                    index = 0; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);
                    // With przesunTlo at 0, the rects reach exactly their old base plus
                    // Liczba_400_H, which is stored as the new base.
                    index = 1; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + (Liczba_400_H - przesunTlo), GUI_RS[index].width, GUI_RS[index].height);

                    //Zapisywanie wartości w tych Rektach
                    GUI_RS[0] = GUI_R[0];
                    GUI_RS[1] = GUI_R[1];

                    //Finałowe ustawienie blądu kolorów
                    index = 2; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 0.0f);
                    index = 4; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 0.0f);
                    index = 23; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 0.0f);
                    // The particle colour returns to full alpha for the next reward; the other
                    // alphas stay at 0 until AnimON raises them.
                    index = 21; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 1f);
                    index = 10; guiUpBelka.GUI_C[index] = new Color(guiUpBelka.GUI_C[index].r, guiUpBelka.GUI_C[index].g, guiUpBelka.GUI_C[index].b, 0f);
                    index = 14; guiUpBelka.GUI_S[index].normal.textColor = new Color(guiUpBelka.GUI_S[index].normal.textColor.r, guiUpBelka.GUI_S[index].normal.textColor.g, guiUpBelka.GUI_S[index].normal.textColor.b, 0f);

                    index = 2; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 0f);
                    index = 3; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 0f);
                    index = 4; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 0f);
                    index = 23; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 0f);
                    index = 24; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 0f);
                    index = 25; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 0f);

                    etapOn = 0;
                    AnimOff = false;
                }
            }
        }
    }

    //Animacja pojawnienia się Potków
    void AnimONPotion()
    {
        int index;

        //Zapisanie Animacji
        if (etapOnPotion == 0)
        {
            //Przesunięcie rzeczy w dół
            przesunY -= przesunY * 8f * Time.deltaTime;

            // przesunY eases toward 1 at 8 times itself per second; rects 2 to 7 and the upper
            // button group 11 rise by Liczba_390_H minus it.
            index = 2; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
            index = 3; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
            index = 4; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
            index = 5; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
            index = 6; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
            index = 7; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
            index = 11; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);

            if (przesunY <= 1f)
            {
                // Clamped at 1, so the rise stops 1 pixel short of Liczba_390_H. przesunY stays at
                // 1 until AnimOFF resets it, so another run before closing ends at once.
                przesunY = 1f;
                index = 2; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
                index = 3; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
                index = 4; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
                index = 5; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
                index = 6; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
                index = 7; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);
                index = 11; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y - (Liczba_390_H - przesunY), GUI_RS[index].width, GUI_RS[index].height);

                etapOnPotion = 1;
            }
        }
        //Wykonywanie Animacji
        else if (etapOnPotion == 1)
        {
            // Step 1 only ends the animation, on the frame after the slide finishes.
            etapOnPotion = 0;
            AnimOnPotion = false;
        }
    }

    //Przesuwanie pakietu i napisu na dole
    void AnimacjaPrzesunieciaPotion()
    {
        //Zapisanie Animacji
        if (etapOnPrzesunieciaPotion == 0)
        {
            // A different upper choice slides the lower row in again with new textures; repeating
            // the current one, or picking a lower potion, does not.
            if (ID_Pakietu <= 3 && ID_Pakietu != Pakiet_Tymczasowo)
            {
                AnimOnPotionX = true;
            }

            // Only upper choices update Pakiet_Tymczasowo; lower choices leave it, since their
            // ID_Pakietu already encodes it.
            if(ID_Pakietu <= 3)
                Pakiet_Tymczasowo = ID_Pakietu;

            etapOnPrzesunieciaPotion = 1;
        }
        //Wykonywanie Animacji przesunięć
        else if (etapOnPrzesunieciaPotion == 1)
        {
            //Przesunięcie przesunięcia w dół
            przesunPrzesunieciaPotionY -= przesunPrzesunieciaPotionY * 8f * Time.deltaTime;
            {
                // The pressed button sinks by up to Liczba_70_H as przesunPrzesunieciaPotionY
                // eases toward 1, while the name label fades in at 6 per second.
                GUI_R[ID_Rect] = new Rect(GUI_RS[ID_Rect].x, GUI_RS[ID_Rect].y + (Liczba_70_H - przesunPrzesunieciaPotionY), GUI_RS[ID_Rect].width, GUI_RS[ID_Rect].height);
                GUI_S[11].normal.textColor += new Color(0, 0, 0, 6f * Time.deltaTime);
            }

            // Moves on only when both the sink and the fade-in are done; the value is clamped to
            // 1, so the button rests 1 pixel short of the full depth.
            if (przesunPrzesunieciaPotionY <= 1f)
            {
                if (GUI_S[11].normal.textColor.a >= 1f)
                {
                    przesunPrzesunieciaPotionY = 1f;
                    GUI_S[11].normal.textColor = new Color(GUI_S[11].normal.textColor.r, GUI_S[11].normal.textColor.g, GUI_S[11].normal.textColor.b, 1f);
                    GUI_R[ID_Rect] = new Rect(GUI_RS[ID_Rect].x, GUI_RS[ID_Rect].y + (Liczba_70_H - przesunPrzesunieciaPotionY), GUI_RS[ID_Rect].width, GUI_RS[ID_Rect].height);
                    etapOnPrzesunieciaPotion = 2;
                }
            }
        }
        //Czekanie
        else if (etapOnPrzesunieciaPotion == 2)
        {
            // Waits 0.25 s on the first choice after a reopen, and 0.5 s after that, the value set
            // at the end of step 3.
            timePrzesunieciaPotion -= 1f * Time.deltaTime;

            if (timePrzesunieciaPotion <= 0f)
            {
                timePrzesunieciaPotion = 0f;
                etapOnPrzesunieciaPotion = 3;
            }
        }
        //Wykonywanie Animacji desztacji
        else if (etapOnPrzesunieciaPotion == 3)
        {
            //Przesunięcie przesunięcia w dół
            przesunPrzesunieciaPotionY += przesunPrzesunieciaPotionY * 22f * Time.deltaTime;
            {
                // The value now grows by 22 times itself per second, from 1 back to Liczba_70_H,
                // so the button rises to its resting y, fastest at the end; at 480 height and 60
                // fps this takes about 14 frames.
                GUI_R[ID_Rect] = new Rect(GUI_RS[ID_Rect].x, GUI_RS[ID_Rect].y - (przesunPrzesunieciaPotionY - Liczba_70_H), GUI_RS[ID_Rect].width, GUI_RS[ID_Rect].height);
                GUI_S[11].normal.textColor -= new Color(0, 0, 0, 6f * Time.deltaTime);
            }

            //Bo nie jeden pakiet wykonuje ID_Rect
            if (przesunPrzesunieciaPotionY >= Liczba_70_H)
            {
                // Finishes only when the label has also faded out; the snap puts the button
                // exactly on its resting rect and sets the wait to 0.5 s.
                if (GUI_S[11].normal.textColor.a <= -0.0f)
                { 
                    GUI_S[11].normal.textColor = new Color(GUI_S[11].normal.textColor.r, GUI_S[11].normal.textColor.g, GUI_S[11].normal.textColor.b, 0f);
                    przesunPrzesunieciaPotionY = Liczba_70_H;
                    timePrzesunieciaPotion = 0.5f;
                    GUI_R[ID_Rect] = new Rect(GUI_RS[ID_Rect].x, GUI_RS[ID_Rect].y - (przesunPrzesunieciaPotionY - Liczba_70_H), GUI_RS[ID_Rect].width, GUI_RS[ID_Rect].height);
                    etapOnPrzesunieciaPotion = 0;
                    AnimOnPrzesunieciaPotion = false;
                }
            }
        }
    }

    //Animacja dostawania się potków z dwóch boków
    void AnimONPotionX()
    {
        int index;

        if (etapOnPotionX == 0)
        {
            {
                // Rects 13, 14, 17 and 18 start at their resting x, and the two lower buttons get
                // the potion textures of the chosen upper option. Only upper choices start this,
                // so ID_Pakietu is 1 to 3 here.
                przesunX = Liczba_550_W;

                index = 13; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                index = 14; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                index = 17; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                index = 18; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);

                index = 15; GUI_S[index].normal.background = Potki[ID_Pakietu - 1].texture[0];
                index = 16; GUI_S[index].normal.background = Potki[ID_Pakietu - 1].texture[1];

                etapOnPotionX = 1;
            }
        }
        else if (etapOnPotionX == 1)
        {

            // The offset grows from 0 toward Liczba_550_W as przesunX eases down at 10 times
            // itself per second, which slides the rows left.
            przesunX -= przesunX * 10f * Time.deltaTime;

            index = 13; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
            index = 14; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
            index = 17; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
            index = 18; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);

            if (przesunX <= 1f)
            {
                // Snapped to 0, so the rows end exactly Liczba_550_W left of their resting x. This
                // also replaces the x that a lower choice gave highlight 17.
                przesunX = 0f;

                index = 13; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                index = 14; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                index = 17; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                index = 18; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_550_W - przesunX), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);

                etapOnPotionX = 0;
                AnimOnPotionX = false;
            }
        }
    }

    /// <summary>
    /// Reward sequence started by the reward button: rect 1 slides, the chosen upper button and
    /// then the chosen lower potion each drop, an image falls twice through group 20 while
    /// particles rise, and after timeBlue seconds the ability level is granted and the choice area
    /// is pushed away.
    /// </summary>
    void AnimPotions()
    {
        int index;

        if (etapPotion == 0)
        {
            // Rect 1 moves left as przesunBrother eases toward 1 at 10 times itself per second.
            przesunBrother -= przesunBrother * 10f * Time.deltaTime;

            index = 1; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_85_W - przesunBrother), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);

            if (przesunBrother <= 1f)
            {
                przesunBrother = 1f;
                index = 1; GUI_R[index] = new Rect(GUI_RS[index].x - (Liczba_85_W - przesunBrother), GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);
                przesunPotion_1 = 1f;
                etapPotion = 1;
            }
        }
        else if (etapPotion == 1)
        {
            // przesunPotion_1 grows by 15 times itself per second from 1, so the drop speeds up;
            // at 480 height and 60 fps it passes 100 in about 21 frames.
            przesunPotion_1 += przesunPotion_1 * 15f * Time.deltaTime;
            // Pakiet_Tymczasowo + 7 is the chosen upper button, 8 to 10; option 2 drops rect 9.
            index = Pakiet_Tymczasowo + 7; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + przesunPotion_1, GUI_RS[index].width, GUI_RS[index].height);
            if (przesunPotion_1 >= Liczba_100__H)
            {
                przesunPotion_1 = 1f;

                // The falling image takes the texture of the upper button that just dropped.
                index = Pakiet_Tymczasowo + 7; GUI_S[19].normal.background = GUI_S[index].normal.background;
                etapPotion = 2;
            }
        }
        else if (etapPotion == 2)
        {
            if (randomCz == false)
            {
                // Particles start on the first frame of this step, with the onActive particle
                // texture.
                GUI_S[21].normal.background = GUI_S[21].onActive.background;
                randomCz = true;
            }

            przesunPotion_1 += przesunPotion_1 * 15f * Time.deltaTime;
            index = 19; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + przesunPotion_1, GUI_RS[index].width, GUI_RS[index].height);

            // The image is snapped to exactly Liczba_360_H below its resting y and stays there
            // while the next step runs.
            if (przesunPotion_1 >= Liczba_360_H)
            {
                przesunPotion_1 = Liczba_360_H;
                index = 19; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + przesunPotion_1, GUI_RS[index].width, GUI_RS[index].height);
                przesunPotion_1 = 1f;
                etapPotion = 3;
            }
        }
        else if (etapPotion == 3)
        {
            przesunPotion_1 += przesunPotion_1 * 15f * Time.deltaTime;

            // An even ability index is always the left potion (15), matching the mapping in SGUI.
            if (IdZdolnosci % 2 == 0)
            {
                index = 15;
            }
            else
            {
                index = 16;
            }
            GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + przesunPotion_1, GUI_RS[index].width, GUI_RS[index].height);

            if (przesunPotion_1 >= Liczba_100__H)
            {
                przesunPotion_1 = 1f;

                // The image switches to the earned potion. PotionTexture[IdZdolnosci + 3] needs at
                // least nine entries for abilities 0 to 5; ability 3 uses entry 6. Rect 19 goes
                // back to its resting rect for a second fall.
                GUI_S[19].normal.background = PotionTexture[IdZdolnosci + 3];
                GUI_R[19] = GUI_RS[19];
                etapPotion = 4;
            }
        }
        else if (etapPotion == 4)
        {
            przesunPotion_1 += przesunPotion_1 * 15f * Time.deltaTime;
            index = 19; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + przesunPotion_1, GUI_RS[index].width, GUI_RS[index].height);

            if (przesunPotion_1 >= Liczba_360_H)
            {
                przesunPotion_1 = Liczba_360_H;
                index = 19; GUI_R[index] = new Rect(GUI_RS[index].x, GUI_RS[index].y + przesunPotion_1, GUI_RS[index].width, GUI_RS[index].height);
                przesunPotion_1 = 1f;
                etapPotion = 5;
            }
        }
        else if (etapPotion == 5)
        {
            //Czekanie przed zielonym kolorem
            timeBlue -= 1f * Time.deltaTime;
            // After the second fall, waits timeBlue seconds before granting the reward.
            if (timeBlue <= 0)
            {
                if (etapLocal == 0)
                {
                    // The grant runs once, at etapLocal 0: it flashes the overlay, switches the
                    // particle texture, raises the next price by 50 through IleRazKupiono, and
                    // sets DzisiajByl, which makes the next AnimON show the already-used text and
                    // a price button that cannot be paid.
                    GUI_C[22] = new Color(1, 1, 1, 1.3f);
                    GUI_S[21].normal.background = GUI_S[21].onFocused.background;
                    DzisiajByl = true;
                    IleRazKupiono++;

                    ZdolnosciBractwa[IdZdolnosci].Zdobyta = true;
                    ZdolnosciBractwa[IdZdolnosci].KtoryRaz++;
                    // The level is raised before ZdolnosciDodaj, so the effects reflect the new
                    // count at once.
                    ZdolnosciDodaj();

                    // Rect 23 takes rect 24's x so the ability panel can appear, and its texts and
                    // colour become opaque at once.
                    index = 23; GUI_R[index] = new Rect(GUI_R[24].x, GUI_R[23].y, GUI_R[23].width, GUI_R[23].height); //pozycja z opisem
                    index = 23; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 1); //Opis
                    index = 24; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 1); //Opis
                    index = 25; GUI_S[index].normal.textColor = new Color(GUI_S[index].normal.textColor.r, GUI_S[index].normal.textColor.g, GUI_S[index].normal.textColor.b, 1); //Opis
                    index = 23; GUI_C[index] = new Color(GUI_C[index].r, GUI_C[index].g, GUI_C[index].b, 1f); //Napis u dołu
                    // The choice rows, groups and reward button are pushed Liczba_1000_W to the
                    // right; AnimOFF restores them from GUI_RS.
                    index = 5; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height); //Cena bilety
                    index = 6; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height); //Opis
                    index = 7; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height); //Tło
                    index = 11; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height); //Ciągniki
                    index = 13; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height); //Tło Na Potki
                    index = 14; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height); //Grupa Potków boków
                    index = 18; GUI_R[index] = new Rect(GUI_RS[index].x + Liczba_1000_W, GUI_RS[index].y, GUI_RS[index].width, GUI_RS[index].height);//PRZYCISK

                    GUI_S[0].normal.background = GUI_S[0].onFocused.background;
                    etapLocal = 1;
                }
                else if (etapLocal == 1)
                {
                    // Sub-step 1 fades the overlay at 4 per second; from 1.3 this takes about 0.33
                    // s. The sequence then resets its steps so it can run again.
                    GUI_C[22] -= new Color(0, 0, 0, 4f * Time.deltaTime);
                    if (GUI_C[22].a <= 0.0f)
                    {
                        etapLocal = 0;

                        etapPotion = 0;
                        AnimPotion = false;
                    }
                }
            }

        }
    }

    //Czasteczki
    void Czasteczki()
    {
        //Clock for next particle
        timeNextCzasteczka -= 1 * Time.deltaTime;
        // Called from SGUI inside group 20, so particle rects are relative to that group. A
        // particle spawns when the countdown runs out, and then a new delay of 0.1 to 0.3 s is
        // drawn.
        if (timeNextCzasteczka <= 0)
        {
            timeNextCzasteczka = Random.Range(0.1f, 0.3f);
            int lewoprawo;
            Czasteczka czasteczka = new Czasteczka();
            czasteczka.przesunY = 1.0f;
            czasteczka.wielkosc = 1f;
            // The int overload of Random.Range excludes its upper bound, so this gives 1 to 4 and
            // each side gets half the particles.
            lewoprawo = Random.Range(1, 5);
            // Left particles start up to Liczba_M_40_W from the centre with a negative drift;
            // right ones up to Liczba_50___W with a positive drift.
            if (lewoprawo == 1 || lewoprawo == 3)
            {
                czasteczka.odchylenieX = Random.Range(Liczba_M_40_W, 0);
                czasteczka.KierunekX = Random.Range(Liczba_0i08_W * -1, Liczba_0i05_W * -1);
            }
            else
            {
                czasteczka.odchylenieX = Random.Range(0, Liczba_50___W);
                czasteczka.KierunekX = Random.Range(Liczba_0i05_W, Liczba_0i08_W);
            }
            //Add new particle to list
            ListaCzasteczek.Add(czasteczka);
        }
        //Using list
        for (int i = 0; i < ListaCzasteczek.Count; i++)
        {
            //Parametry jak zachowuje się cząsteczka
            ListaCzasteczek[i].przesunY += ListaCzasteczek[i].przesunY * 1.7f * Time.deltaTime;
            // The horizontal spread grows away from the centre on both sides. For x > 0 the drift
            // is positive, so x grows; for x <= 0 the drift is negative, so x*drift is not
            // negative and subtracting it keeps x at 0 or pushes it further left. A particle at
            // exactly 0 stays there.
            if (ListaCzasteczek[i].odchylenieX > 0)
                ListaCzasteczek[i].odchylenieX += ListaCzasteczek[i].odchylenieX * ListaCzasteczek[i].KierunekX * 2f * Time.deltaTime;
            else
                ListaCzasteczek[i].odchylenieX -= ListaCzasteczek[i].odchylenieX * ListaCzasteczek[i].KierunekX * 2f * Time.deltaTime;
            // Rise and size grow exponentially, at 1.7 and 0.8 per second; starting from 1, the
            // rise passes 300 (at 480 height) after about 3.4 s.
            ListaCzasteczek[i].wielkosc += ListaCzasteczek[i].wielkosc * 0.8f * Time.deltaTime;


            //Delete particle - gdy wylatuje za mapę
            if (ListaCzasteczek[i].przesunY >= Liczba_300__H)
            {
                // Removal steps i back so the element shifted into slot i is not skipped.
                ListaCzasteczek.RemoveAt(i);
                i--;
                continue;
            }

            //Draw particle
            GUI.backgroundColor = GUI_C[21];
            // The box is centred on the particle: it grows by wielkosc, shifts back by half of it,
            // and sits przesunY above rect 21's y.
            GUI.Box(new Rect(GUI_R[21].x + ListaCzasteczek[i].odchylenieX - (ListaCzasteczek[i].wielkosc / 2), GUI_R[21].y - ListaCzasteczek[i].przesunY - (ListaCzasteczek[i].wielkosc / 2), GUI_R[21].width + ListaCzasteczek[i].wielkosc, GUI_R[21].height + ListaCzasteczek[i].wielkosc), string.Empty, GUI_S[21]);

        }
    }

    //Uzyskiwanie zdolności
    void Zdolnosci()
    {
        // Builds the six abilities in index order; each uses seven consecutive TextString entries
        // from 335: title, effect, then five description lines. Ability 2 uses 349 to 355.
        for (int i = 0; i < 6; i++)
        {
            BractwoZdolnosci brater = new BractwoZdolnosci();
            brater.Tytul = LG_Script.TextString[335 + i * 7];
            brater.CoDodaje = LG_Script.TextString[336 + i * 7];
            brater.Opis = LG_Script.TextString[337 + i * 7] + "\n" + LG_Script.TextString[338 + i * 7] + "\n" + LG_Script.TextString[339 + i * 7] + "\n" + LG_Script.TextString[340 + i * 7] + "\n" + LG_Script.TextString[341 + i * 7]; ;

            // Saved state is loaded only while this key reads 0, which is also the PlayerPrefs
            // default for a missing key; otherwise the values BractwoZdolnosci starts with are
            // kept.
            if(PlayerPrefs.GetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu") == 0)
            {
                // A nonzero saved int counts as bought.
                brater.Zdobyta = System.Convert.ToBoolean(PlayerPrefs.GetInt("Zdolnosc_Braztwa_" + i + "_Zdobyta"));
                brater.KtoryRaz = PlayerPrefs.GetInt("Zdolnosc_Braztwa_" + i + "_KtoryRaz");
            }

            ZdolnosciBractwa.Add(brater);
        }
        // Applies the loaded levels to the other components, so guiBack, guiGra, guiVideo and
        // powiadomienia must be assigned before Start runs.
        ZdolnosciDodaj();
    }


    /// <summary>
    /// Writes every ability's effect from its current level, so it can be called again after any
    /// level change; an unbought ability sets the base value whatever its level.
    /// </summary>
    void ZdolnosciDodaj()
    {
        //1
        if (ZdolnosciBractwa[0].Zdobyta)
        {
            // Each purchase lowers the videos' publishing time by 2: 12, then 10, 8 and 6 at the
            // cap of three.
            guiBack.guiFilm.Public = 12 - (ZdolnosciBractwa[0].KtoryRaz * 2);
        }
        else
        {
            guiBack.guiFilm.Public = 12;
        }
        //2
        if (ZdolnosciBractwa[1].Zdobyta)
        {
            // The same for the games' publishing time.
            guiGra.TubeSteam.Public = 12 - (ZdolnosciBractwa[1].KtoryRaz * 2);
        }
        else
        {
            guiGra.TubeSteam.Public = 12;
        }
        //3
        if (ZdolnosciBractwa[2].Zdobyta)
        {
            // licz_exp goes up by one only when this call changes max_exp, so repeated calls at
            // the same level add nothing; level 2 moves max_exp from 10 to 12 and adds one.
            if (guiBack.max_exp != 8 + (ZdolnosciBractwa[2].KtoryRaz * 2))
            {
                guiBack.licz_exp++;
            }
            guiBack.max_exp = 8 + (ZdolnosciBractwa[2].KtoryRaz * 2);
        }
        else
        {
            guiBack.max_exp = 8;
        }
        //4
        if (ZdolnosciBractwa[3].Zdobyta)
        {
            // 1 plus 0.15 per level: 1.45 at three levels.
            guiVideo.wiecejDoswiadczenia_BractwoW = 1f + (ZdolnosciBractwa[3].KtoryRaz * 0.15f);
        }
        else
        {
            guiVideo.wiecejDoswiadczenia_BractwoW = 1f;
        }
        //5
        if (ZdolnosciBractwa[4].Zdobyta)
        {
            // 6 per level: 18 at three levels.
            powiadomienia.wiekszaSzansa_BractwoW = 0 + (ZdolnosciBractwa[4].KtoryRaz * 6);
        }
        else
        {
            powiadomienia.wiekszaSzansa_BractwoW = 0f;
        }
        //6
        if (ZdolnosciBractwa[5].Zdobyta)
        {
            // 1 plus 0.2 per level: 1.6 at three levels.
            powiadomienia.wiecejWidzow_BractwoW = 1f + (ZdolnosciBractwa[5].KtoryRaz * 0.2f);
        }
        else
        {
            powiadomienia.wiecejWidzow_BractwoW =1f;
        }
    }
}
