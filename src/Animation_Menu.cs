/*
 * Plays the menu's opening animation by writing rects and colors into the shared Menu (Anim) each
 * frame while Anim.anim is true. Start scales distances and rates by Screen.h/480. Update captures
 * base rects once, moves three rects from those bases and fades in several styles and colors, then
 * clears Anim.anim and snaps each faded value to its final alpha.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Animation_Menu : MonoBehaviour {
	public  Menu Anim;
	public  List<Rect> GUI_R_A;
	public  float speed;
	public  float przesunAnim1;
	public  float przesunAnim2;
	public  float przesunAnim3;
	private int  raz;
	public  int etap;
	private float speed2;
	private float speed3;
	private float speed4;
	private float speed5;
	private float speed6;
	private float speed7;
	private float speed8;
	void Start(){
		// Disabling and re-enabling Anim makes Unity call its OnDisable and OnEnable callbacks, if
		// it has them.
		Anim.enabled = false;
		Anim.enabled = true;
		speed = 500.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		// These start equal to speed3 and speed4, so rects 1 and 0 begin exactly at their bases
		// and end speed3 and speed4 above them.
		przesunAnim2 = 90.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		przesunAnim3 = 70.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed2 = 140.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed3 = 90.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed4 = 70.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed5 = 5.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed6 = 6.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed7 = 8.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
		speed8 = 4.0f * PlayerPrefs.GetFloat("Screen.h") / 480.0f;
	}
	void Update(){
		if(Anim.anim==true){
			AnimStart();
			if(etap==0){
				Anim.GUI_S[4].normal.textColor += new Color(0,0,0, speed8 * Time.deltaTime);
				Anim.GUI_S[5].normal.textColor += new Color(0,0,0, speed8 * Time.deltaTime);
				Anim.GUI_S[6].normal.textColor += new Color(0,0,0, speed8 * Time.deltaTime);
				Anim.GUI_S[7].normal.textColor += new Color(0,0,0, speed8 * Time.deltaTime);
				Anim.GUI_S[27].normal.textColor += new Color(0,0,0, speed8 * Time.deltaTime);
				int r;
				if(Anim.GUI_C[8].a<=0.3921569f){
					Anim.GUI_C[8] += new Color(0,0,0, 1.5f * Time.deltaTime);
				}
				Anim.GUI_C[9] += new Color(0,0,0, speed8 * Time.deltaTime);
				// Moves rect 2 down at speed per second, stopping at speed2, which is reached in
				// about 0.28 s at any height.
				przesunAnim1 += speed * Time.deltaTime;
				if(przesunAnim1>=speed2){
					przesunAnim1 = speed2;
				}
				Anim.GUI_R[2]= new Rect(GUI_R_A[1].x, GUI_R_A[1].y+przesunAnim1, GUI_R_A[1].width, GUI_R_A[1].height);
				// Exponential decay toward zero: each frame removes speed7*dt of the remaining
				// offset, at most all of it. The rect rises to its base y - speed3 as the offset
				// shrinks. The >= clamp below can only hold when the offset starts above speed3.
				przesunAnim2 -= przesunAnim2 * Mathf.Min(1f, speed7 * Time.deltaTime);
				Anim.GUI_R[1]= new Rect(GUI_R_A[0].x, GUI_R_A[0].y-(speed3 - przesunAnim2), GUI_R_A[0].width, GUI_R_A[0].height);
				if(przesunAnim2>=speed3){
					przesunAnim2 = speed3;
				}
				// Same decay with speed6: at height 480 and 60 fps each frame keeps 0.9 of it, so
				// it falls from 70 below 0.6 in about 46 frames.
				przesunAnim3 -= przesunAnim3 * Mathf.Min(1f, speed6 * Time.deltaTime);
				Anim.GUI_R[0]= new Rect(GUI_R_A[2].x, GUI_R_A[2].y-(speed4 - przesunAnim3), GUI_R_A[2].width, GUI_R_A[2].height);
				if(przesunAnim3>=speed4){
					przesunAnim3 = speed4;
				}
				// Color 0 starts fading in once rect 1 has risen by speed3 - speed4 (20 at height
				// 480). The run ends only when that color is opaque and przesunAnim3 is under 0.6,
				// which is not scaled by height.
				if(przesunAnim2<speed4){
					if(Anim.GUI_C[0].a<1f){Anim.GUI_C[0] += new Color(0,0,0, speed5 * Time.deltaTime); }
					else{
						Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 1f);
						if(przesunAnim3<0.6f){
							Anim.anim = false; 
							r = 4;
							Anim.GUI_S[r].normal.textColor = new Color(Anim.GUI_S[r].normal.textColor.r,Anim.GUI_S[r].normal.textColor.g,Anim.GUI_S[r].normal.textColor.b,1f);
							r = 5;
							Anim.GUI_S[r].normal.textColor = new Color(Anim.GUI_S[r].normal.textColor.r,Anim.GUI_S[r].normal.textColor.g,Anim.GUI_S[r].normal.textColor.b,1f);
							r = 6;
							Anim.GUI_S[r].normal.textColor = new Color(Anim.GUI_S[r].normal.textColor.r,Anim.GUI_S[r].normal.textColor.g,Anim.GUI_S[r].normal.textColor.b,1f);
							r = 7;
							Anim.GUI_S[r].normal.textColor = new Color(Anim.GUI_S[r].normal.textColor.r,Anim.GUI_S[r].normal.textColor.g,Anim.GUI_S[r].normal.textColor.b,1f);
							r = 27;
							Anim.GUI_S[r].normal.textColor = new Color(Anim.GUI_S[r].normal.textColor.r,Anim.GUI_S[r].normal.textColor.g,Anim.GUI_S[r].normal.textColor.b,1f);
							r = 8;
							Anim.GUI_C[r] = new Color(Anim.GUI_C[r].r,Anim.GUI_C[r].g,Anim.GUI_C[r].b,0.3921569f);
							r = 9;
							Anim.GUI_C[r] = new Color(Anim.GUI_C[r].r,Anim.GUI_C[r].g,Anim.GUI_C[r].b,1f);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Captures the bases in the order 1, 2, 0: GUI_R_A[0] is rect 1's base, [1] is rect 2's and
	/// [2] is rect 0's. This assumes the list starts empty.
	/// </summary>
	void AnimStart(){
		if(raz==0){
			GUI_R_A.Add (Anim.GUI_RS[1]);
			GUI_R_A.Add (Anim.GUI_RS[2]);
			GUI_R_A.Add (Anim.GUI_RS[0]);
			raz = 1;
		}
	}
}
