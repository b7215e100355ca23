/*
 * While Menu.animExitMenu is set, waits 0.3 s, then fades the alpha of Menu.GUI_C[0] and GUI_C[1]
 * to zero and slides Menu.GUI_R[1] upward from a copy taken on the first moving frame. When its y
 * reaches speed3, Menu is switched to the "newgame" state and this animation's flag is cleared.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimExitMenu : MonoBehaviour
{
	public skalaMenu scale;
	public Menu Anim;
	public List<Color> GUI_C_A;
	public List<Rect> GUI_R_A;
	int raz;
	public float time;
	public float przesun;
	float speed1;
	float speed2;
	float speed3;

	void Start ()
	{
		// Speeds scale with the stored "Screen.h" over 480. At 480 the rect climbs 700 px/s and
		// stops at y -225; at 960 both double.
		speed1 = 700f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed2 = 3f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed3 = -225f * PlayerPrefs.GetFloat("Screen.h")/480f;		
	}

	void Update ()
	{
		if(Anim.animExitMenu)
		{
			time += 1f * Time.deltaTime;
			if(time > 0.3f)
			{
				AnimStart();				
				przesun += speed1 * Time.deltaTime;
				if(Anim.GUI_C[0].a > 0f)
				{
					Anim.GUI_C[0] -= new Color(0,0,0,speed2*Time.deltaTime);
				}
				else
				{
					Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r,Anim.GUI_C[0].g,Anim.GUI_C[0].b,0);
				}
				if(Anim.GUI_C[1].a > 0f)
				{
					Anim.GUI_C[1] -= new Color(0,0,0,speed2*Time.deltaTime);
				}
				else
				{
					Anim.GUI_C[1] = new Color(Anim.GUI_C[1].r,Anim.GUI_C[1].g,Anim.GUI_C[1].b,0);
				}	
			}
			if(GUI_R_A.Count != 0)
			{
				Anim.GUI_R[1] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - przesun,GUI_R_A[0].width,GUI_R_A[0].height);
			}			
			if(Anim.GUI_R[1].y <= speed3)
			{			
				Anim.animStartNewGame = true;
				Anim.menu = "newgame";
				Anim.animVideo = true;
				Anim.animExitMenu = false;					
			}
		}
	}
	void AnimStart()
	{
		if(raz == 0)
		{
			// Captured once, since raz stays 1, so every later frame offsets from the same
			// starting rect instead of compounding.
			GUI_R_A.Add(Anim.GUI_R[1]);
			GUI_C_A.Add(Anim.GUI_C[0]);
			GUI_C_A.Add(Anim.GUI_C[1]);
			raz = 1;
		}
	}
}
