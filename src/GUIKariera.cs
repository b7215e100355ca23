/*
 * Drives a career-tree panel drawn with Unity's immediate-mode GUI. Start converts rects, font
 * sizes and content offsets laid out for an 854x480 reference into the screen size saved in
 * PlayerPrefs. Update advances the fade-in and exit sequences and picks the buy button's texture,
 * and SGUI, called from outside, draws the panel on each GUI pass. The selected item comes from
 * MaskGUI as a category (0, 1 or 2) and a row index; an item counts as bought when its IndexColor
 * alpha is 1. SGUI's buy check compares textures that Update assigned, so Update should run
 * earlier in the same frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GUIKariera : MonoBehaviour
{
    public ElemetyMask MaskGUI;
    public LockElement lockElement;
    public GUIBack guiBack;
    public GUIUpBelka guiUpBelka;
    public AnimDrzewko guiAnimDrzewko;
    public GUIVideo guiVideo;
	
    /// <summary>
    /// Rects laid out for the 854x480 reference; Start rewrites each one in place to screen pixels
    /// and adds the saved przesunPosition shift to all but index 5.
    /// </summary>
    public List<Rect> GUI_R;
	/// <summary>
	/// Filled in Start after scaling; Rect is a struct, so later changes to GUI_R do not reach
	/// these copies.
	/// </summary>
	public List<Rect> GUI_RS;
    public Rect wartosc, wynik;
    public List<GUIStyle> GUI_S;
	/// <summary>
	/// Original font sizes and, below, content offsets are captured before scaling, so the scaling
	/// works from the inspector values.
	/// </summary>
	public List<int> GUI_S_Size;
    public List<Vector2> GUI_SA;
    public List<Color> GUI_C;
    /// <summary>
    /// Pitagoras is the diagonal of the saved screen in pixels; textScale holds the last font size
    /// computed, before truncation.
    /// </summary>
    public float Pitagoras, textScale;
    /// <summary>
    /// True when the selected item's IndexColor alpha is 1, the bought marker; recomputed every
    /// Update.
    /// </summary>
    public bool Buy;
    public string Opis;
    public bool firstAnim;
    public bool AnimOn, exiT;
    public int etapAnim;
    GameObject LG;
    Languages LG_Script;
    /// <summary>
    /// Reference distances scaled to the saved screen; at a saved height of 540, Liczba_M_10_H is
    /// -11.25, Liczba_410_H is 461.25 and Liczba_260_H is 292.5. The first two bound the list
    /// offset.
    /// </summary>
    public float Liczba_5___W, Liczba_5___H, Liczba_64__W, Liczba_64__H, Liczba_M_10_H, Liczba_410_H, Liczba_260_H;

    /// <summary>
    /// Zero-sized rect drawn with style 5 inside the mask group; reset to this value on exit.
    /// </summary>
    public Rect GUIrect;
    /// <summary>
    /// BuyExp is the selected item's cost, shown in SGUI and subtracted on purchase; PunktyExpa is
    /// the points balance.
    /// </summary>
    public int BuyExp, PunktyExpa, back;

    /// <summary>
    /// InputListPrzewin stays true while a drag or its momentum is running; przesunListInput is the
    /// list offset, roznica its per-frame velocity, and roznicaToBack the remaining spring-back
    /// distance, nonzero while the offset returns into range.
    /// </summary>
    public bool InputListPrzewin;
    public Vector2 PositionMouse;
    public float przesunListInput, mousePositionUp, mousePositionDown, roznica, roznicaToBack;
    /// <summary>
    /// etap is the spring-back stage in Poruszanie; etapExit is the stage of exit().
    /// </summary>
    int etap, etapExit;

    void Start()
    {
        // The Languages object is found by name; its TextString array supplies every label drawn
        // here.
        LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
        // Scaling reads the saved Screen.w and Screen.h from PlayerPrefs rather than Screen, so it
        // follows whatever resolution was stored; an unset key reads as 0.
        Liczba_5___W = 5 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_5___H = 5 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_64__W = 64 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_64__H = 64 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_M_10_H = -10 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_410_H = 410 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_260_H = 260 * PlayerPrefs.GetFloat("Screen.h") / 480;

        // The offset starts at -Liczba_260_H, below the Liczba_M_10_H bound, so once scrolling is
        // enabled Poruszanie springs it up into range; at height 540 it moves from -292.5 to
        // -11.25.
        GUIrect = new Rect(0, Liczba_260_H, 0, 0);
        przesunListInput = Liczba_260_H * -1;

        // Both capture loops must run before the font and offset loops below overwrite the styles.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        //WYLICZANIE WIELKOSCI ROZMIARU
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

        //LISTA PROPORCJA
        for (int i = 0; i < GUI_R.Count; i++)
        {
            // wynik is the reference-to-rect ratio and wartosc divides the screen size by it,
            // giving screen*value/854 (or /480); x = 427 at width 1280 gives a ratio of 2 and 640.
            // A zero component gives an infinite ratio and maps back to 0.
            wynik.x = 854 / GUI_R[i].x;
            wynik.y = 480 / GUI_R[i].y;
            wynik.width = 854 / GUI_R[i].width;
            wynik.height = 480 / GUI_R[i].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[i] = wartosc;

            // Index 5 keeps its unshifted position.
            if (i != 5)
            {
                GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
            }
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // 979.6509 is the diagonal of 854x480, so fonts scale by the diagonal ratio; size 12
            // at 1708x960 becomes 24. The int cast truncates.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // Runs after scaling and shifting, so GUI_RS holds the final screen rects.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            GUI_RS.Add(GUI_R[i]);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Offsets scale per axis like the rects, starting from the originals kept in GUI_SA.
            GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
        }
    }

    void Update()
    {
        // The fade-in runs while AnimOn is set from outside; its last stage clears it.
        if (AnimOn)
        {
            AnimOnGUI();
        }

        // Exit waits until the fade-in is over and any spring-back has finished, since
        // roznicaToBack is nonzero mid-bounce; exit() clears exiT when done.
        if (exiT && !AnimOn && roznicaToBack == 0)
        {
            exit();
        }

        // Each category indexes a different MaskGUI list with the same IdElementY; alpha exactly 1
        // is what SGUI writes on purchase. If no branch matches, Buy falls to false.
        if (MaskGUI.IdKategoria == 0 && MaskGUI.IndexExp_Filmy[MaskGUI.IdElementY].IndexColor.a == 1)
        {
            Buy = true;
        }
            else if (MaskGUI.IdKategoria == 1 && MaskGUI.IndexExp_Inne[MaskGUI.IdElementY].IndexColor.a == 1)
            {
                Buy = true;
            }
            else if (MaskGUI.IdKategoria == 2 && MaskGUI.IndexExp_Gry[MaskGUI.IdElementY].IndexColor.a == 1)
            {
                Buy = true;
            }
            else if (Buy)
            {
                Buy = false;
            }
        
        // The buy style's state textures act as slots: onNormal for bought, focused for
        // purchasable, onHover for unavailable. SGUI allows a purchase only while normal equals
        // focused, so this choice is the purchase gate.
        if(Buy)
        {
            MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onNormal.background;
        }
        else if(PunktyExpa >= BuyExp)
        {
            if(MaskGUI.IdKategoria == 0)
            {
                if(MaskGUI.IndexExp_Filmy[MaskGUI.IdElementY].Lock)
                {
                    MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
                }
                else
                {
                    MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].focused.background;
                }
            }

            if (MaskGUI.IdKategoria == 1)
            {
                if (MaskGUI.IndexExp_Inne[MaskGUI.IdElementY].Lock)
                {
                    MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
                }
                else
                {
                    MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].focused.background;
                }
            }

            if (MaskGUI.IdKategoria == 2)
            {
                if (MaskGUI.IndexExp_Gry[MaskGUI.IdElementY].Lock)
                {
                    MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
                }
                else
                {
                    MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].focused.background;
                }
            }
        }
        else
        {
            // Not enough points for BuyExp.
            MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
        }
    }

    public void SGUI()
    {
        // Dragging only begins after the fade-in reaches its last stage and sets firstAnim.
        if(firstAnim)
        {
            Poruszanie();
        }

        // Each GUI.backgroundColor assignment tints every box drawn after it until the next
        // assignment.
        GUI.backgroundColor = GUI_C[1];
        GUI.Box(GUI_R[1], string.Empty, GUI_S[1]);

        GUI.backgroundColor = GUI_C[3];
		GUI.Box(GUI_R[2], LG_Script.TextString[20], GUI_S[2]);
		GUI.Box(GUI_R[3], LG_Script.TextString[21], GUI_S[2]);
		GUI.Box(GUI_R[4], LG_Script.TextString[22], GUI_S[2]);

        // Inside the group, Mask draws in coordinates relative to the corner of GUI_R[0].
        GUI.BeginGroup(GUI_R[0]);
        Mask();
        GUI.EndGroup();

        GUI.backgroundColor = GUI_C[4];     
        // Concatenating with string.Empty turns a null name or description into an empty label.
        GUI.Box(GUI_R[6], string.Empty + MaskGUI.NameWybrane, GUI_S[6]);
        GUI.Box(GUI_R[7], string.Empty + Opis, GUI_S[7]);

        if (MaskGUI.IdKategoria == 2)
        {
            // For these three rows of category 2 a single TextString[29] label replaces the cost
            // and requirement lines.
            if(MaskGUI.IdElementY == 2 || MaskGUI.IdElementY == 4 || MaskGUI.IdElementY == 5)
            {
                GUI.Box(GUI_R[8], LG_Script.TextString[29], GUI_S[8]);
            }
            else
            {
                GUI.Box(GUI_R[8], LG_Script.TextString[27] + ": " + BuyExp, GUI_S[8]);

                // Requirement names are drawn only for counts of one or two; any other count draws
                // none. The leading newlines move each name down one or two text lines.
                if (MaskGUI.Wymaganie.Count == 1)
                {
                    GUI.Box(GUI_R[9], "\n" + MaskGUI.Wymaganie[0].Name, GUI_S[9]);
                }
                else if (MaskGUI.Wymaganie.Count == 2)
                {
                    GUI.Box(GUI_R[9], "\n" + MaskGUI.Wymaganie[0].Name, GUI_S[9]);
                    GUI.Box(GUI_R[10], "\n\n" + MaskGUI.Wymaganie[1].Name, GUI_S[10]);
                }
            }
        }
        else
        {
            // Categories 0 and 1, and any other value, always show the cost and requirements.
            GUI.Box(GUI_R[8], LG_Script.TextString[27] + ": " + BuyExp, GUI_S[8]);

            if (MaskGUI.Wymaganie.Count == 1)
            {
                GUI.Box(GUI_R[9], "\n" + MaskGUI.Wymaganie[0].Name, GUI_S[9]);
            }
            else if (MaskGUI.Wymaganie.Count == 2)
            {
                GUI.Box(GUI_R[9], "\n" + MaskGUI.Wymaganie[0].Name, GUI_S[9]);
                GUI.Box(GUI_R[10], "\n\n" + MaskGUI.Wymaganie[1].Name, GUI_S[10]);
            }
        }
        
        // Sets the accent GUI_C[4] per category. Each test reads a channel that is zero in this
        // category's colour but not in the other two, so the colour is assigned once on a category
        // switch rather than every pass; assigning also resets its alpha to 1.
        if (MaskGUI.IdKategoria == 0)
        {
            if(GUI_C[4].r != 0)
            {
                GUI_C[4] = new Color32(0, 183, 211, 255);
            }
        }

        if (MaskGUI.IdKategoria == 1)
        {
            if(GUI_C[4].b != 0)
            {
                GUI_C[4] = new Color32(255, 213, 0, 255);
            }
        }

        if (MaskGUI.IdKategoria == 2)
        {
            if (GUI_C[4].b == 0 || GUI_C[4].r == 0)
            {
                GUI_C[4] = new Color32(195, 19, 99, 255);
            }
        }

        GUI.backgroundColor = MaskGUI.GUI_C[2];
        // Drawn with MaskGUI's rect and style, whose normal background Update chose; a click buys
        // only while the focused texture is shown.
        if (GUI.Button(MaskGUI.GUI_R[0], string.Empty, MaskGUI.GUI_S[2]))
        {
            if (MaskGUI.GUI_S[2].normal.background == MaskGUI.GUI_S[2].focused.background)
            {
                if (MaskGUI.IdKategoria == 0)
                {
                    // Buying row 2 of category 0 also raises a flag on guiBack.guiFilm.tagi.
                    if (MaskGUI.IdElementY == 2)
                    {
                        guiBack.guiFilm.tagi.propozycjaNagraniaTagu = true;
                    }
                    // White with alpha 1 marks the item bought, so the next Update sets Buy and
                    // switches the button to the bought texture. Points are checked only through
                    // the texture Update picked from PunktyExpa >= BuyExp.
                    MaskGUI.IndexExp_Filmy[MaskGUI.IdElementY].IndexColor = new Color(1, 1, 1, 1);
                    PunktyExpa -= BuyExp;
                }

                if (MaskGUI.IdKategoria == 1)
                {
                    MaskGUI.IndexExp_Inne[MaskGUI.IdElementY].IndexColor = new Color(1, 1, 1, 1);
                    PunktyExpa -= BuyExp;
                }

                if (MaskGUI.IdKategoria == 2)
                {
                    MaskGUI.IndexExp_Gry[MaskGUI.IdElementY].IndexColor = new Color(1, 1, 1, 1);
                    PunktyExpa -= BuyExp;
                }
                // lockElement.update is raised after a purchase in any category.
                lockElement.update = true;
            }
        }

        GUI.Box(GUI_R[12], LG_Script.TextString[28] + ": " + PunktyExpa, GUI_S[12]);

        GUI.backgroundColor = GUI_C[5];
        // A click only arms exiT when neither the exit nor the fade-in is running; Update then
        // drives exit().
        if (GUI.Button(GUI_R[11], string.Empty, GUI_S[11]))
        {
            if(!exiT && !AnimOn)
            {
                exiT = true;
            }
        }
    }

    void Mask()
    {
        GUI.backgroundColor = MaskGUI.GUI_C[0];
        // Highlight square around MaskGUI.GUIPosition, shifted 5 and sized 64 reference units,
        // with style 0 while MaskGUI.Anim is set and style 1 otherwise.
        if (MaskGUI.Anim)
        {
            GUI.Box(new Rect(MaskGUI.GUIPosition.x - Liczba_5___W, MaskGUI.GUIPosition.y - Liczba_5___H, Liczba_64__W, Liczba_64__H), string.Empty, MaskGUI.GUI_S[0]);
        }
        else
        {
            GUI.Box(new Rect(MaskGUI.GUIPosition.x - Liczba_5___W, MaskGUI.GUIPosition.y - Liczba_5___H, Liczba_64__W, Liczba_64__H), string.Empty, MaskGUI.GUI_S[1]);
        }

        GUI.backgroundColor = GUI_C[2];
        GUI.Box(GUIrect, string.Empty, GUI_S[5]);
        // Called inside the group, so MaskGUI draws in the group's coordinates.
        MaskGUI.ElementToWindow();
    }

    void Poruszanie()
    {
        // Input.mousePosition has its origin at the bottom left; flipping y matches GUI
        // coordinates, which start at the top left.
        PositionMouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        if (PositionMouse.x >= GUI_R[0].x)
        {
            if (PositionMouse.x <= GUI_R[0].x + GUI_R[0].width)
            {
                if (PositionMouse.y >= GUI_R[0].y)
                {
                    // A drag starts only on a press inside GUI_R[0] while the offset is in range,
                    // so presses during spring-back are ignored.
                    if (PositionMouse.y <= GUI_R[0].y + GUI_R[0].height && przesunListInput >= Liczba_M_10_H && przesunListInput <= Liczba_410_H)
                    {
                        if (Input.GetKeyDown(KeyCode.Mouse0))
                        {
                            InputListPrzewin = true;
                        }
                    }
                }
            }
        }

        if (InputListPrzewin)
        {
            // mousePositionDown is set to mousePositionUp at the end of every call, so their
            // difference is the pointer's movement in one frame.
            mousePositionUp = Screen.height - Input.mousePosition.y;

            // On the press frame both values match, so a stale position causes no jump.
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                mousePositionDown = Screen.height - Input.mousePosition.y;
            }

            // Once released the movement term is zero and only momentum remains.
            if (!Input.GetKey(KeyCode.Mouse0))
            {
                mousePositionDown = mousePositionUp;
            }

            // Velocity decays at 2 per second in range and 10 per second outside, so overscroll
            // stops quickly.
            if (przesunListInput >= Liczba_M_10_H && przesunListInput <= Liczba_410_H)
            {
                roznica -= roznica * 2 * Time.deltaTime;
            }
            else
            {
                roznica -= roznica * 10 * Time.deltaTime;
            }

            // Frame movement times 3*dt is added to the velocity and the offset drops by it;
            // moving down 10 px in a frame at dt 0.02 adds 0.6, lowering the offset.
            roznica += (mousePositionUp - mousePositionDown) * 3 * Time.deltaTime;

            przesunListInput -= roznica;

            // The drag state ends only when released and the velocity is within 0.01 of zero.
            if (roznica < 0.01f && roznica > -0.01f && !Input.GetKey(KeyCode.Mouse0))
            {
                roznica = 0;
                InputListPrzewin = false;
            }
        }

        // Out of range and not dragging: the first frame records the distance to the bound, then
        // each frame moves 8*dt of what remains and snaps exactly onto the bound. From -292.5 to
        // -11.25 the distance is 281.25; at dt 0.02 the first step moves 45, leaving 236.25.
        if (przesunListInput < Liczba_M_10_H || przesunListInput > Liczba_410_H)
        {
            if (!InputListPrzewin)
            {
                if (przesunListInput < Liczba_M_10_H)
                {
                    if (etap == 0 && roznicaToBack == 0)
                    {
                        roznicaToBack = Liczba_M_10_H - przesunListInput;
                        etap = 1;
                    }
                    else if (etap == 1)
                    {
                        przesunListInput += roznicaToBack * 8 * Time.deltaTime;
                        roznicaToBack -= roznicaToBack * 8 * Time.deltaTime;

                        if (roznicaToBack < 0.01f && roznicaToBack > -0.01f)
                        {
                            roznicaToBack = 0;
                            etap = 0;
                            przesunListInput = Liczba_M_10_H;
                        }
                    }
                }

                if (przesunListInput > Liczba_410_H)
                {
                    if (etap == 0 && roznicaToBack == 0)
                    {
                        roznicaToBack = Liczba_410_H - przesunListInput;
                        etap = 1;
                    }
                    else if (etap == 1)
                    {
                        przesunListInput += roznicaToBack * 8 * Time.deltaTime;
                        roznicaToBack -= roznicaToBack * 8 * Time.deltaTime;

                        // The upper bound snaps within 0.02, the lower one within 0.01.
                        if (roznicaToBack < 0.02f && roznicaToBack > -0.02f)
                        {
                            roznicaToBack = 0;
                            etap = 0;
                            przesunListInput = Liczba_410_H;
                        }
                    }
                }
            }
        }
        // Keeps this frame's y as the reference for the next frame's movement.
        mousePositionDown = mousePositionUp;
    }

    /// <summary>
    /// Fade-in. Stage 0 raises the background alphas and the exit button's (which exit() zeroes) at
    /// 5 per second until the accent reaches 1.
    /// Stage 1 fades in the text and the buy button at 6 per second. Stage 2 enables scrolling
    /// through firstAnim and ends the animation. Alpha is not clamped, so it can pass 1 by a
    /// frame's step.
    /// </summary>
    void AnimOnGUI()
    {
        if (etapAnim == 0)
        {
            GUI_C[0] += new Color(0, 0, 0, 5 * Time.deltaTime);
            GUI_C[1] += new Color(0, 0, 0, 5 * Time.deltaTime);
            GUI_C[4] += new Color(0, 0, 0, 5 * Time.deltaTime);
            GUI_C[5] += new Color(0, 0, 0, 5 * Time.deltaTime);
            if (GUI_C[4].a >= 1)
            {
                etapAnim = 1;
            }
        }
        else if (etapAnim == 1 || etapAnim == 0)
        {
            GUI_S[2].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[6].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[7].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[8].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[9].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[10].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[11].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            GUI_S[12].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);

            MaskGUI.GUI_C[2] += new Color(0, 0, 0, 6 * Time.deltaTime);
            // Stage 1 ends when the buy button colour's alpha reaches 1; the stage 2 step runs on
            // the next frame.
            if (MaskGUI.GUI_C[2].a >= 1)
            {
                etapAnim = 2;
            }
        }
        else if (etapAnim == 2)
        {
            firstAnim = true;
            AnimOn = false;
        }
    }

    void exit()
    {
        // The guiBack.GUI_C[7] cover fades in at 5 per second and is clamped to 1.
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
            // Stage 1 runs within a single frame, hiding this panel instantly while the cover is
            // opaque.
            GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0);
            GUI_C[1] = new Color(GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, 0);

            MaskGUI.GUI_C[2] = new Color(MaskGUI.GUI_C[2].r, MaskGUI.GUI_C[2].g, MaskGUI.GUI_C[2].b, 0);

            GUI_C[4] = new Color(GUI_C[4].r, GUI_C[4].g, GUI_C[4].b, 0);
            GUI_C[5] = new Color(GUI_C[5].r, GUI_C[5].g, GUI_C[5].b, 0);

            GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r, GUI_S[2].normal.textColor.g, GUI_S[2].normal.textColor.b, 0);
            GUI_S[6].normal.textColor = new Color(GUI_S[6].normal.textColor.r, GUI_S[6].normal.textColor.g, GUI_S[6].normal.textColor.b, 0);
            GUI_S[7].normal.textColor = new Color(GUI_S[7].normal.textColor.r, GUI_S[7].normal.textColor.g, GUI_S[7].normal.textColor.b, 0);
            GUI_S[8].normal.textColor = new Color(GUI_S[8].normal.textColor.r, GUI_S[8].normal.textColor.g, GUI_S[8].normal.textColor.b, 0);
            GUI_S[9].normal.textColor = new Color(GUI_S[9].normal.textColor.r, GUI_S[9].normal.textColor.g, GUI_S[9].normal.textColor.b, 0);
            GUI_S[10].normal.textColor = new Color(GUI_S[10].normal.textColor.r, GUI_S[10].normal.textColor.g, GUI_S[10].normal.textColor.b, 0);
            GUI_S[11].normal.textColor = new Color(GUI_S[11].normal.textColor.r, GUI_S[11].normal.textColor.g, GUI_S[11].normal.textColor.b, 0);
            GUI_S[12].normal.textColor = new Color(GUI_S[12].normal.textColor.r, GUI_S[12].normal.textColor.g, GUI_S[12].normal.textColor.b, 0);

            // The top bar's rects come back from its saved GUI_RS copies and its labels and
            // colours get fixed alphas.
            guiUpBelka.GUI_S[10].normal.textColor = new Color(1, 1, 1, 0);
            guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1);
            guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];
            guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];

            // Resetting these makes the next opening replay the fade-in and the spring-back from
            // -Liczba_260_H.
            etapAnim = 0;
            firstAnim = false;
            GUIrect = new Rect(0, Liczba_260_H, 0, 0);
            przesunListInput = Liczba_260_H * -1;

            // Top bar heights depend on whether IndexExp_Filmy[0] and IndexExp_Gry[0] are bought:
            // neither gives 1, -2, -2; only Filmy gives 2, 1, -2; only Gry gives 2, -2, 1; both
            // give 3, 2, 1.
            if (MaskGUI.IndexExp_Filmy[0].IndexColor.a < 1 && MaskGUI.IndexExp_Gry[0].IndexColor.a < 1)
            {
                guiUpBelka.karieraH = 1;
                guiUpBelka.VlogiH = -2;
                guiUpBelka.GryH = -2;
            }
            else if(MaskGUI.IndexExp_Filmy[0].IndexColor.a >= 1 && MaskGUI.IndexExp_Gry[0].IndexColor.a < 1)
            {
                guiUpBelka.karieraH = 2;
                guiUpBelka.VlogiH = 1;
                guiUpBelka.GryH = -2;
            }
            else if (MaskGUI.IndexExp_Filmy[0].IndexColor.a < 1 && MaskGUI.IndexExp_Gry[0].IndexColor.a >= 1)
            {
                guiUpBelka.karieraH = 2;
                guiUpBelka.VlogiH = -2;
                guiUpBelka.GryH = 1;
            }
            else if(MaskGUI.IndexExp_Filmy[0].IndexColor.a >= 1 && MaskGUI.IndexExp_Gry[0].IndexColor.a >= 1)
            {
                guiUpBelka.karieraH = 3;
                guiUpBelka.VlogiH = 2;
                guiUpBelka.GryH = 1;
            }

            guiVideo.Off = false;
            guiVideo.On = true;
            guiVideo.offAll = false;
            guiUpBelka.On = true;
            guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
            guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);
            guiUpBelka.GUI_R[2] = guiUpBelka.GUI_RS[2];
            guiUpBelka.GUI_S[2].normal.textColor = new Color(guiUpBelka.GUI_S[2].normal.textColor.r, guiUpBelka.GUI_S[2].normal.textColor.g, guiUpBelka.GUI_S[2].normal.textColor.b, 1);
            guiUpBelka.GUI_S[3].normal.textColor = new Color(guiUpBelka.GUI_S[3].normal.textColor.r, guiUpBelka.GUI_S[3].normal.textColor.g, guiUpBelka.GUI_S[3].normal.textColor.b, 1);
            guiUpBelka.GUI_S[4].normal.textColor = new Color(guiUpBelka.GUI_S[4].normal.textColor.r, guiUpBelka.GUI_S[4].normal.textColor.g, guiUpBelka.GUI_S[4].normal.textColor.b, 1);


            int index;
            index = 10;
            guiUpBelka.GUI_S[index].normal.textColor = new Color(guiUpBelka.GUI_S[index].normal.textColor.r, guiUpBelka.GUI_S[index].normal.textColor.g, guiUpBelka.GUI_S[index].normal.textColor.b, 1);
            index = 11;
            guiUpBelka.GUI_S[index].normal.textColor = new Color(guiUpBelka.GUI_S[index].normal.textColor.r, guiUpBelka.GUI_S[index].normal.textColor.g, guiUpBelka.GUI_S[index].normal.textColor.b, 0);
            index = 12;
            guiUpBelka.GUI_S[index].normal.textColor = new Color(guiUpBelka.GUI_S[index].normal.textColor.r, guiUpBelka.GUI_S[index].normal.textColor.g, guiUpBelka.GUI_S[index].normal.textColor.b, 0);

            guiUpBelka.GUI_C[2] = new Color(guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b, 1);
            guiUpBelka.GUI_C[3] = new Color(guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b, 1);
            guiUpBelka.GUI_C[4] = new Color(guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b, 1);
            guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0);

            // 370 reference units scaled to the saved width; width 1280 gives about 554.6.
            guiAnimDrzewko.przesun = 370f * PlayerPrefs.GetFloat("Screen.w") / 854; //370
            guiAnimDrzewko.przesunPrzycisk = 2;
            guiAnimDrzewko.kariera = false;
            guiAnimDrzewko.etapKariera = 0;

            // The next frame starts fading the cover out.
            etapExit = 2;
        }
        else if (etapExit == 2)
        {
            // The cover fades out at 5 per second, is clamped to 0, then exiT clears so Update
            // stops calling exit().
            guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a < 0)
            {
                guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                etapExit = 0;
                exiT = false;
            }
        }
    }
}
