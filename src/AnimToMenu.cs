/*
 * Animates the return to the main menu, frame by frame, while the shared Menu flag animToMenu is
 * set. It fades out one image and a group of text styles, and pushes rect slot 11 of Menu.GUI_R
 * away with a growing offset. Once that offset passes a threshold, it switches Menu.menu to "menu"
 * and fades in the menu images and button texts. The run ends when this component clears
 * animToMenu itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;

public class AnimToMenu : MonoBehaviour
{
    public skalaMenu scale;
    public Menu Anim;
    public AnimMenuInput ami;
    public int razAMI;
    public List<Rect> GUI_R_A;
    public float time;
    public float time2;
    public int raz;
    public float przesun;
    public float times = 1;
    /// <summary>
    /// The speeds below are set in Start as multiples of the stored "Screen.h" divided by 480, so
    /// distances and fade rates grow with screen height; at 480, speed1 is 3 alpha per second,
    /// speed3 is 11, speed4 is 100 and speed5 is 500.
    /// </summary>
    private float speed1;
    private float speed3;
    private float speed4;
    private float speed5;
    private float speed6;
    private float speed8;
    void Start () {
        speed1 = 3 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed3 = 11 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed4 = 100 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed5 = 500 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed6 = 2 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed8 = 4 * PlayerPrefs.GetFloat("Screen.h") / 480; }
	void Update () {
        if (Anim.animToMenu)
        { 
            AnimStart();
            // At speed1 = 3 the alpha goes from 1 to 0 in about a third of a second; the else
            // branch then sets it to exactly 0 after the last step passes it.
            if (Anim.GUI_C[5].a > 0)
            {
                Anim.GUI_C[5] -= new Color(0, 0, 0, (speed1) * Time.deltaTime);
                Anim.GUI_R[6] = new Rect(Anim.GUI_RS[6].x, Anim.GUI_RS[6].y, Anim.GUI_RS[6].width, Anim.GUI_RS[6].height);
            }
            else
            {
                Anim.GUI_C[5] = new Color(Anim.GUI_C[5].r, Anim.GUI_C[5].g, Anim.GUI_C[5].b, 0);
            }
            // Only the alpha of style 13 is tested, so styles 22 to 25 fade in step with it and
            // are zeroed together with it.
            if (Anim.GUI_S[13].normal.textColor.a > 0)
            {
                Anim.GUI_S[13].normal.textColor -= new Color(0, 0, 0, (speed1) * Time.deltaTime);
                Anim.GUI_S[22].normal.textColor -= new Color(0, 0, 0, (speed1) * Time.deltaTime);
                Anim.GUI_S[23].normal.textColor -= new Color(0, 0, 0, (speed1) * Time.deltaTime);
                Anim.GUI_S[24].normal.textColor -= new Color(0, 0, 0, (speed1) * Time.deltaTime);
                Anim.GUI_S[25].normal.textColor -= new Color(0, 0, 0, (speed1) * Time.deltaTime);
            }
            else
            {
                Anim.GUI_S[13].normal.textColor = new Color(Anim.GUI_S[13].normal.textColor.r, Anim.GUI_S[13].normal.textColor.g, Anim.GUI_S[13].normal.textColor.b, 0);
                Anim.GUI_S[22].normal.textColor = new Color(Anim.GUI_S[22].normal.textColor.r, Anim.GUI_S[22].normal.textColor.g, Anim.GUI_S[22].normal.textColor.b, 0);
                Anim.GUI_S[23].normal.textColor = new Color(Anim.GUI_S[23].normal.textColor.r, Anim.GUI_S[23].normal.textColor.g, Anim.GUI_S[23].normal.textColor.b, 0);
                Anim.GUI_S[24].normal.textColor = new Color(Anim.GUI_S[24].normal.textColor.r, Anim.GUI_S[24].normal.textColor.g, Anim.GUI_S[24].normal.textColor.b, 0);
                Anim.GUI_S[25].normal.textColor = new Color(Anim.GUI_S[25].normal.textColor.r, Anim.GUI_S[25].normal.textColor.g, Anim.GUI_S[25].normal.textColor.b, 0);
            }
            // Each frame multiplies przesun by (1 + speed3 * deltaTime), so the growth is
            // exponential and needs a nonzero start; from 1 with speed3 = 11 it reaches speed4 =
            // 100 after about ln(100)/11 ≈ 0.42 s.
            przesun += przesun * speed3 * Time.deltaTime;
            // The offset is added to the y of the rect captured on the first frame rather than to
            // the current rect, so it does not compound.
            Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y + przesun, GUI_R_A[0].width, GUI_R_A[0].height);
            if (przesun >= speed4) {
                Anim.menu = "menu";
                if (Anim.GUI_C[0].a < 1)
                {
                    Anim.GUI_C[0] = Anim.GUI_C[0] + new Color(0, 0, 0, (speed6) * Time.deltaTime);
                    Anim.GUI_S[4].normal.textColor += new Color(0, 0, 0, (speed8) * Time.deltaTime);
                    Anim.GUI_S[5].normal.textColor += new Color(0, 0, 0, (speed8) * Time.deltaTime);
                    Anim.GUI_S[6].normal.textColor += new Color(0, 0, 0, (speed8) * Time.deltaTime);
                    Anim.GUI_S[7].normal.textColor += new Color(0, 0, 0, (speed8) * Time.deltaTime);
                    Anim.GUI_S[27].normal.textColor += new Color(0, 0, 0, (speed8) * Time.deltaTime);
                    // GUI_C[8] only climbs toward 100/255 at 1.5 per second; the final branch sets
                    // it to that exact value.
                    if (Anim.GUI_C[8].a <= 100 / 255.0f)
                    {
                        Anim.GUI_C[8] = Anim.GUI_C[8] + new Color(0, 0, 0, (1.5f) * Time.deltaTime);
                    }
                    Anim.GUI_C[9] = Anim.GUI_C[9] + new Color(0, 0, 0, (speed8) * Time.deltaTime);
                }
                else {
                    Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 1);
                    // From here the rect is placed at the absolute y speed5 instead of the
                    // captured y plus przesun.
                    Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, speed5, GUI_R_A[0].width, GUI_R_A[0].height);
                    // Until the style 13 fade-out has finished, every frame comes back to this
                    // branch; after that the fade-ins are set to their final alphas and the run is
                    // closed.
                    if (Anim.GUI_S[13].normal.textColor.a <= 0)
                    {
                        Anim.GUI_S[4].normal.textColor = new Color(Anim.GUI_S[4].normal.textColor.r, Anim.GUI_S[4].normal.textColor.g, Anim.GUI_S[4].normal.textColor.b, 1);
                        Anim.GUI_S[5].normal.textColor = new Color(Anim.GUI_S[5].normal.textColor.r, Anim.GUI_S[5].normal.textColor.g, Anim.GUI_S[5].normal.textColor.b, 1);
                        Anim.GUI_S[6].normal.textColor = new Color(Anim.GUI_S[6].normal.textColor.r, Anim.GUI_S[6].normal.textColor.g, Anim.GUI_S[6].normal.textColor.b, 1);
                        Anim.GUI_S[7].normal.textColor = new Color(Anim.GUI_S[7].normal.textColor.r, Anim.GUI_S[7].normal.textColor.g, Anim.GUI_S[7].normal.textColor.b, 1);
                        Anim.GUI_S[27].normal.textColor = new Color(Anim.GUI_S[27].normal.textColor.r, Anim.GUI_S[27].normal.textColor.g, Anim.GUI_S[27].normal.textColor.b, 1);
                        Anim.GUI_C[8] = new Color(Anim.GUI_C[8].r, Anim.GUI_C[8].g, Anim.GUI_C[8].b, 100 / 255.0f);
                        Anim.GUI_C[9] = new Color(Anim.GUI_C[9].r, Anim.GUI_C[9].g, Anim.GUI_C[9].b, 1);				
                        
                        przesun = speed4;
                        time = 0;
                        time2 = 0;
                        // przesun is left at 1 so the next run's exponential growth starts from a
                        // nonzero value; raz is not reset, so later runs reuse the rect captured
                        // on the first run.
                        przesun = 1;
                        times = 1;
                        Anim.animToMenu = false;
                    }
                }
            }
        }
    }
    void AnimStart()
    {
        if (raz == 0)
        {
            GUI_R_A.Add(Anim.GUI_R[11]);
            raz = 1;
        }
    }
}
