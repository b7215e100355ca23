/*
 * Slides rect slot 14 of Menu.GUI_R downward with a growing speed while Menu.animStartNewGame is
 * set. On the same frames it fades in several images and text styles. The flag is cleared once the
 * slide reaches its end offset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;

public class AnimationNewGame : MonoBehaviour {
    public skalaMenu scale;
    public Menu Anim;
    public List<Rect> GUI_R_A;
    public float speed = 0;
    public float przesun;
    private int raz;
    private float speed1;
    private float speed2;
    private float speed3;
    private float speed4;
    void Start () {
        // The slide values both scale with "Screen.h" over 480, so the slide time does not:
        // przesun reaches speed2 when half of speed1 times t squared equals minus speed2, at 480
        // that is 1000 t² = 300, t ≈ 0.55 s at any height, while the fade rates still change with
        // height.
        speed1 = 2000 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed2 = -300 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed3 = 4 * PlayerPrefs.GetFloat("Screen.h") / 480;
        speed4 = 5 * PlayerPrefs.GetFloat("Screen.h") / 480; }
	
	// Update is called once per frame
	void Update () {
if(Anim.animStartNewGame){
		AnimStart();
		// speed starts at 0 and only decreases, so przesun goes negative, and subtracting it from
		// the captured y moves the rect down the screen.
		speed-=speed1*Time.deltaTime;
		przesun+=speed*Time.deltaTime;
		Anim.GUI_R[14] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesun, GUI_R_A[0].width, GUI_R_A[0].height);
		// Clamps to the end offset and stops the animation; speed and przesun go back to 0 so a
		// later run slides again. The fades below still run this last frame, so any alpha not yet
		// at target is left part-way.
		if (przesun<speed2)
			{
			przesun=speed2;
		Anim.GUI_R[14] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesun, GUI_R_A[0].width, GUI_R_A[0].height);
		Anim.animStartNewGame=false;
		speed = 0;
		przesun = 0;
		}

		// GUI_C[2] stops at 0.8 alpha while the others stop at 1; at 480, from 0 alpha it takes
		// 0.8 / 4 = 0.2 s, the speed3 fades to 1 take 0.25 s and the speed4 fades 0.2 s.
		if (Anim.GUI_C[2].a<0.8f)
        {
            Anim.GUI_C[2] = Anim.GUI_C[2] + new Color(0, 0, 0, (speed3) * Time.deltaTime);

        }
        else
        {
            Anim.GUI_C[2] = new Color(Anim.GUI_C[2].r, Anim.GUI_C[2].g, Anim.GUI_C[2].b, 0.8f);
        }
		if (Anim.GUI_C[3].a<1)
        {
            Anim.GUI_C[3] = Anim.GUI_C[3] + new Color(0, 0, 0, (speed4) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_C[3] = new Color(Anim.GUI_C[3].r, Anim.GUI_C[3].g, Anim.GUI_C[3].b,1);
        }
		if (Anim.GUI_C[6].a<1)
        {
            Anim.GUI_C[6] = Anim.GUI_C[6] + new Color(0, 0, 0, (speed3) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_C[6] = new Color(Anim.GUI_C[6].r, Anim.GUI_C[6].g, Anim.GUI_C[6].b,1);
        }
		if (Anim.GUI_C[7].a<1)
        {
            Anim.GUI_C[7] = Anim.GUI_C[7] + new Color(0, 0, 0, (speed3) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_C[7] = new Color(Anim.GUI_C[7].r, Anim.GUI_C[7].g, Anim.GUI_C[7].b,1);
        }
		if (Anim.GUI_S[10].normal.textColor.a<1)
        {
            Anim.GUI_S[10].normal.textColor += new Color(0, 0, 0, (speed4) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_S[10].normal.textColor = new Color(Anim.GUI_S[10].normal.textColor.r, Anim.GUI_S[10].normal.textColor.g, Anim.GUI_S[10].normal.textColor.b, 1);
        }
		// Style 10 fades both its normal and active text colors, while styles 9 and 8 fade only
		// their normal colors.
		if (Anim.GUI_S[10].active.textColor.a<1)
        {
            Anim.GUI_S[10].active.textColor += new Color(0, 0, 0, (speed4) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_S[10].active.textColor = new Color(Anim.GUI_S[10].active.textColor.r, Anim.GUI_S[10].active.textColor.g, Anim.GUI_S[10].active.textColor.b, 1);
        }
		if (Anim.GUI_S[9].normal.textColor.a<1)
        {
            Anim.GUI_S[9].normal.textColor += new Color(0, 0, 0, (speed4) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_S[9].normal.textColor = new Color(Anim.GUI_S[9].normal.textColor.r, Anim.GUI_S[9].normal.textColor.g, Anim.GUI_S[9].normal.textColor.b, 1);
        }
		if (Anim.GUI_S[8].normal.textColor.a<1)
        {
            Anim.GUI_S[8].normal.textColor += new Color(0, 0, 0, (speed4) * Time.deltaTime);
        }
        else
        {
            Anim.GUI_S[8].normal.textColor = new Color(Anim.GUI_S[8].normal.textColor.r, Anim.GUI_S[8].normal.textColor.g, Anim.GUI_S[8].normal.textColor.b, 1);
        }
}


	}
	void AnimStart()
	{
		// raz is never reset, so later runs reuse the rect captured on the first run and always
		// slide from that position.
		if(raz==0){
			GUI_R_A.Add(Anim.GUI_R[14]);
			raz=1;
		}
	}
}
