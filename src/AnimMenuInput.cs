/*
 * A two-stage animation, run while Menu.animMenuInput is set. Stage 0 fades GUI_C[0] out at 2
 * alpha per second, then switches Menu.menu to "info". Stage 1 fades GUI_C[5] and text styles 13
 * and 22–25 in, and eases GUI_R[11] upward from a copy captured on the first frame. When the
 * easing ends it resets etap and przesun and clears the flag, so the animation can run again from
 * the same captured rect.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimMenuInput : MonoBehaviour
{
	public skalaMenu scale;
	public Menu Anim;	
	public List<Rect> GUI_R_A;
	public float time;
	int raz;
	public int etap;
	public float speed;
	public float przesun;
	float speed1;
	float speed12;
	float speed2;
	float speed3;

	void Start ()
	{
		speed = 580f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed1 = 2f;
		speed12 = 3f;
		speed2 = 8f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed3 = 100f * PlayerPrefs.GetFloat("Screen.h")/480f;
		// przesun is the distance still left to travel. The rect's offset is speed3 - przesun, so
		// it starts at 0.
		przesun = speed3;
	}

	void Update ()
	{
		if(Anim.animMenuInput)
		{
			AnimStart();
			if(etap ==  0)
			{
				if(Anim.GUI_C[0].a > 0f)
				{
					Anim.GUI_C[0] -= new Color(0,0,0,speed1*Time.deltaTime);
				}
				else
				{
					Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r,Anim.GUI_C[0].g,Anim.GUI_C[0].b,0);
					Anim.menu = "info";
					etap = 1;
				}
			}
			else if(etap == 1)
			{
				if(Anim.GUI_C[5].a < 1)
				{			
					Anim.GUI_C[5] += new Color(0,0,0,speed12*Time.deltaTime);
				}
				else
				{
					Anim.GUI_C[5] = new Color(Anim.GUI_C[5].r,Anim.GUI_C[5].g,Anim.GUI_C[5].b,1);
				}
				// Only style 13's alpha is tested; styles 22–25 are raised and clamped in step
				// with it.
				if(Anim.GUI_S[13].normal.textColor.a < 1)
				{			
					Anim.GUI_S[13].normal.textColor += new Color(0,0,0,speed12*Time.deltaTime);
					Anim.GUI_S[22].normal.textColor += new Color(0,0,0,speed12*Time.deltaTime);
					Anim.GUI_S[23].normal.textColor += new Color(0,0,0,speed12*Time.deltaTime);
					Anim.GUI_S[24].normal.textColor += new Color(0,0,0,speed12*Time.deltaTime);
					Anim.GUI_S[25].normal.textColor += new Color(0,0,0,speed12*Time.deltaTime);
				}
				else
				{
					Anim.GUI_S[13].normal.textColor = new Color(Anim.GUI_S[13].normal.textColor.r,Anim.GUI_S[13].normal.textColor.g,Anim.GUI_S[13].normal.textColor.b,1);
					Anim.GUI_S[22].normal.textColor = new Color(Anim.GUI_S[22].normal.textColor.r,Anim.GUI_S[22].normal.textColor.g,Anim.GUI_S[22].normal.textColor.b,1);
					Anim.GUI_S[23].normal.textColor = new Color(Anim.GUI_S[23].normal.textColor.r,Anim.GUI_S[23].normal.textColor.g,Anim.GUI_S[23].normal.textColor.b,1);
					Anim.GUI_S[24].normal.textColor = new Color(Anim.GUI_S[24].normal.textColor.r,Anim.GUI_S[24].normal.textColor.g,Anim.GUI_S[24].normal.textColor.b,1);
					Anim.GUI_S[25].normal.textColor = new Color(Anim.GUI_S[25].normal.textColor.r,Anim.GUI_S[25].normal.textColor.g,Anim.GUI_S[25].normal.textColor.b,1);
				}	
				
				// Exponential ease: each frame multiplies przesun by (1 - speed2*dt). At
				// "Screen.h" 480 and 60 fps, that is about 0.867 per frame, so 100 drops to 1 in
				// about 32 frames (about 0.54 s). A frame long enough to push przesun below zero
				// still satisfies the check below.
				przesun -= przesun * speed2 *Time.deltaTime;
				Anim.GUI_R[11] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - (speed3 - przesun),GUI_R_A[0].width,GUI_R_A[0].height);		
				if(przesun <= 1f)
				{
					przesun =1f;
					// Final placement at an offset of speed3 - 1, just short of the full speed3
					// travel.
					Anim.GUI_R[11] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - (speed3 - przesun),GUI_R_A[0].width,GUI_R_A[0].height);
					etap = 0;	
					przesun = speed3;									
					Anim.animMenuInput = false;
				}
			}
		}
	}
	void AnimStart()
	{
		if(raz == 0)
		{
			GUI_R_A.Add(Anim.GUI_R[11]);
			raz = 1;
		}
	}
}
