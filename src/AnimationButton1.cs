/*
 * Plays the press animation for one menu button while Menu.animButton is set and Menu.button
 * equals przycisk. The values 1 to 4 map to rect slot przycisk + 3 in Menu.GUI_R and GUI_RS. The
 * button first accelerates upward, then slows and falls back past its rest place while the menu
 * texts and images fade out. When the offset drops to speed3, the fades are set to zero, all local
 * state is reset and animButton is cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using Random = System.Random;

public class AnimationButton1 : MonoBehaviour {
    public Menu Anim;
    public List<Rect> GUI_R_A;
    public int raz;
    public float time;
    public int przycisk;
    public float speed = 0;
    public float przesunAnim;
    public float speed1;
    public float speed2;
    public float speed3;
    public float speed4;
    public float speed8;
    public int etap;
    void Start()
    {
        speed1 = 2500 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed2 = 3500 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed3 = -210 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed4 = 320 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed8 = 2.5f * PlayerPrefs.GetFloat("Screen.h") / 480;
    }
    void Update()
    {
        if (Anim.animButton && Anim.button == przycisk)
        {
            AnimStart();
            time += 1 * Time.deltaTime; 
            // At 480, stage 0 lasts speed4 / speed1 = 0.128 s and moves about 20 units; stage 1
            // slows the rect to a peak of about 35 units within a further 0.09 s, after which
            // speed turns negative and the offset shrinks.
            if (etap == 0) { 
                speed += speed1 * Time.deltaTime;
                Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 1);
                if (speed >= speed4)
                {
                    etap = 1;
                }
            }
            else if (etap == 1) {
                speed -= speed2 * Time.deltaTime;
                Anim.GUI_S[4].normal.textColor -= new Color(0, 0, 0, speed8 * Time.deltaTime);
                Anim.GUI_S[5].normal.textColor -= new Color(0, 0, 0, speed8 * Time.deltaTime);
                Anim.GUI_S[6].normal.textColor -= new Color(0, 0, 0, speed8 * Time.deltaTime);
                Anim.GUI_S[7].normal.textColor -= new Color(0, 0, 0, speed8 * Time.deltaTime);
                Anim.GUI_S[27].normal.textColor -= new Color(0, 0, 0, speed8 * Time.deltaTime);
                Anim.GUI_C[8] = Anim.GUI_C[8] - new Color(0, 0, 0, 1.5f * Time.deltaTime);
                Anim.GUI_C[9] = Anim.GUI_C[9] - new Color(0, 0, 0, speed8 * Time.deltaTime);
            }
            // przesunAnim is subtracted from y, so a positive offset moves the rect up the screen
            // and a negative one moves it below its rest place.
            if (przycisk == 1)
            {
                Anim.GUI_R[4] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesunAnim, GUI_R_A[0].width, GUI_R_A[0].height);
            }
            else if (przycisk == 2)
            {
                Anim.GUI_R[5] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesunAnim, GUI_R_A[0].width, GUI_R_A[0].height);
            }
            else if (przycisk == 3)
            {
                Anim.GUI_R[6] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesunAnim, GUI_R_A[0].width, GUI_R_A[0].height);
            }
            else if (przycisk == 4)
            {
                Anim.GUI_R[7] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesunAnim, GUI_R_A[0].width, GUI_R_A[0].height);
            }
            // The test sees the offset before this frame's step at the end of the method; at 480
            // it falls from about 35 to -210 in about 0.37 s, so a whole press takes about 0.6 s.
            if (przesunAnim <= speed3)
            {
                Anim.GUI_S[4].normal.textColor = new Color(Anim.GUI_S[4].normal.textColor.r, Anim.GUI_S[4].normal.textColor.g, Anim.GUI_S[4].normal.textColor.b, 0);
                Anim.GUI_S[5].normal.textColor = new Color(Anim.GUI_S[5].normal.textColor.r, Anim.GUI_S[5].normal.textColor.g, Anim.GUI_S[5].normal.textColor.b, 0);
                Anim.GUI_S[6].normal.textColor = new Color(Anim.GUI_S[6].normal.textColor.r, Anim.GUI_S[6].normal.textColor.g, Anim.GUI_S[6].normal.textColor.b, 0);
                Anim.GUI_S[7].normal.textColor = new Color(Anim.GUI_S[7].normal.textColor.r, Anim.GUI_S[7].normal.textColor.g, Anim.GUI_S[7].normal.textColor.b, 0);
                Anim.GUI_S[27].normal.textColor = new Color(Anim.GUI_S[27].normal.textColor.r, Anim.GUI_S[27].normal.textColor.g, Anim.GUI_S[27].normal.textColor.b, 0);
                Anim.GUI_C[8] = new Color(Anim.GUI_C[8].r, Anim.GUI_C[8].g, Anim.GUI_C[8].b, 0);
                Anim.GUI_C[9] = new Color(Anim.GUI_C[9].r, Anim.GUI_C[9].g, Anim.GUI_C[9].b, 0);
                time = 0;
                speed = 0;
                przesunAnim = 0;
                etap = 0;
                // Clearing the list and raz makes the next press capture its rest rect again from
                // GUI_RS.
                GUI_R_A.Clear();
                raz = 0;
                Anim.animButton = false;
            }
            przesunAnim += speed * Time.deltaTime;
        }
    }
    void AnimStart()
    {
        // Any other przycisk value adds nothing here, so no rect is moved, but the speed and fades
        // still run.
        if (raz == 0) {
            if (przycisk == 1)
            {
                GUI_R_A.Add(Anim.GUI_RS[4]);
            }
            else if (przycisk == 2)
            {
                GUI_R_A.Add(Anim.GUI_RS[5]);
            }
            else if (przycisk == 3)
            {
                GUI_R_A.Add(Anim.GUI_RS[6]);
            }
            else if (przycisk == 4)
            {
                GUI_R_A.Add(Anim.GUI_RS[7]);
            }
            raz = 1;
        }
    }
}
