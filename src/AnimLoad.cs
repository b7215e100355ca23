/*
 * Mirrors the exit-menu animation for Menu.animLoadGame. After a 0.3 s delay it fades GUI_C[0] and
 * GUI_C[1] out and slides GUI_R[1] up from a copy captured once. When the rect's y reaches speed3
 * it loads the scene whose build index follows the current one.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimLoad : MonoBehaviour
{
	public Menu Anim;
	public List<Rect> GUI_R_A;
	int raz;
	int etap;
	public float time;
	public float przesun;
	public float speed1;
	public float speed2;
	public float speed3;

	void Start ()
	{
		// Worked example: with "Screen.h" at 480 and a starting y of 0, the rect needs an offset
		// of 225, so 225/700 ≈ 0.32 s of motion after the delay.
		speed1 = 700f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed2 = 3f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed3 = -225f * PlayerPrefs.GetFloat("Screen.h")/480f;		
	}

	void Update ()
	{
		if(Anim.animLoadGame)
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
			// LoadLevel is called every frame until the scene changes, since animLoadGame is never
			// cleared here.
			if(Anim.GUI_R[1].y <= speed3)
			{
					Application.LoadLevel(Application.loadedLevel + 1);
			}
		}
	}
	void AnimStart()
	{
		if(raz == 0)
		{
			GUI_R_A.Add(Anim.GUI_R[1]);
			raz = 1;
		}
	}
}
