/*
 * The same two-stage animation as the menu-input one, here gated by Menu.animLanguages and kept
 * from running while Menu.animToMenu is set. Stage 0 fades GUI_C[0] out. Stage 1 fades GUI_C[5]
 * and text styles 13 and 22–25 in while easing GUI_R[11] upward. When the ease finishes, it stores
 * a flag in PlayerPrefs and loads the "Intro" scene. Unlike the menu-input version, it never
 * changes Menu.menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimToLanguages : MonoBehaviour 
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
		przesun = speed3;
	}
	
	void Update () 
	{
		if(Anim.animLanguages && !Anim.animToMenu)
		{
			AnimStart();
			// Stage 0 takes 0.5 s from full alpha at 2 per second. Clamping to exactly 0 is what
			// advances the stage.
			if(etap ==  0)
			{
				if(Anim.GUI_C[0].a > 0f)
				{
					Anim.GUI_C[0] -= new Color(0,0,0,speed1*Time.deltaTime);
				}
				else
				{
					Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r,Anim.GUI_C[0].g,Anim.GUI_C[0].b,0);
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
				// Style 13's alpha alone decides whether all five styles are still fading in.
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
				
				// przesun shrinks by the fraction speed2*dt each frame, so the rect moves fast at
				// first and slows as it nears speed3 - 1.
				przesun -= przesun * speed2 *Time.deltaTime;
				Anim.GUI_R[11] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - (speed3 - przesun),GUI_R_A[0].width,GUI_R_A[0].height);		
				if(przesun <= 1f)
				{
					przesun =1f;
					Anim.GUI_R[11] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - (speed3 - przesun),GUI_R_A[0].width,GUI_R_A[0].height);
					// Flag set before the load so the language choice after the Intro scene can tell
					// it was opened from the menu.
					PlayerPrefs.SetInt("WczytanoZ_Menu_data",1);
					Application.LoadLevel("Intro");
					// These resets still run in this call after the load request, leaving the
					// component ready for another run.
					etap = 0;	
					przesun = speed3;									
					Anim.animLanguages = false;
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
