/*
 * Plays a sequence of caption pairs and then hands off to a register screen, by writing rects,
 * text and colors into the shared Menu (Anim) and Register objects each frame. Update fills the
 * caption lists from the Languages texts once. Then, while Anim.animVideo is set, it advances the
 * timers, runs Animation and bobs rect 19. Animation first captures base rects through AnimStart,
 * then slides and fades in each caption pair and crossfades to the next pair whenever
 * Anim.animVideoNext is set. After the last pair it switches to the exit branch, which lifts rect
 * 14 away, fades the menu out and fades and pulses the register elements in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimationVideo : MonoBehaviour {
	public Register register;
	public Menu Anim;

	public List<Rect> GUI_R_A;

	private int raz;
	/// <summary>
	/// Which caption of the current pair is animating: 1 slides and fades in the first caption, and
	/// 2 the second, which also handles the switch to the next pair.
	/// </summary>
	public int nowNapis = 1;
	public float przesunNapis1;
	public float przesunNapis2;
	public float time;
	public float timeNext;
	/// <summary>
	/// Starts at 1 rather than 0 because the exit branch grows it in proportion to its own value,
	/// so at 0 it would never move.
	/// </summary>
	private float przesunEnd = 1f;
	public float timeONAnimations;
	
	public List<String> Tekst_1;
	public List<String> Tekst_2;
	
	/// <summary>
	/// Index into Tekst_1 and Tekst_2 of the pair on screen.
	/// </summary>
	public int IdTekst;
	public bool animations;
	
	private GameObject LG;
	private Languages LG_Script;
	
	public float times;
	public float przesun;
	
	private float speed1;
	private float speed2;
	private float speed3;
	private float speed4;
	private float speed5;
	private float speed6;
	private float speed7;
	private float speed8;
	private float speed9;
	private float speed10;
	private float speed11;

	private int razl;
	/// <summary>
	/// Stage of the register button pulse: 0 grows pomniejszPrzycisk up to speed9, 1 shrinks it
	/// back to speed10, and 2 leaves it alone.
	/// </summary>
	private int etap;
	private int raz2;
	
	public bool AnimRegister;

	public Rect rect;
	
	void Start(){
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		// Every speed except speed9 and speed10 is multiplied by Screen.h/480, so at a height of
		// 960 each doubles, including the ones used as alpha per second. If the key is missing,
		// GetFloat returns 0 and all the scaled speeds are zero.
		speed1 = 2f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed2 = 19.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed3 = 5.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed4 = 6.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed5 = 4.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed6 = 9.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed7 = 6.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed8 = 9.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
		speed9 = 1.5f;
		speed10 = 1.0f;
		speed11 = 40.0f * PlayerPrefs.GetFloat("Screen.h")/480f;
	}
	
	void Update(){
		// Runs once, on the first Update after Start has set LG_Script. It copies texts 11 to 24
		// pairwise into entries 0 to 6, so both lists must already hold at least seven entries.
		if(razl==0){
		Tekst_1[0]=LG_Script.TextString[11];
		Tekst_2[0]=LG_Script.TextString[12];
		Tekst_1[1]=LG_Script.TextString[13];
		Tekst_2[1]=LG_Script.TextString[14];
		Tekst_1[2]=LG_Script.TextString[15];
		Tekst_2[2]=LG_Script.TextString[16];
		Tekst_1[3]=LG_Script.TextString[17];
		Tekst_2[3]=LG_Script.TextString[18];
		Tekst_1[4]=LG_Script.TextString[19];
		Tekst_2[4]=LG_Script.TextString[20];
		Tekst_1[5]=LG_Script.TextString[21];
		Tekst_2[5]=LG_Script.TextString[22];
		Tekst_1[6]=LG_Script.TextString[23];
		Tekst_2[6]=LG_Script.TextString[24];
		razl = 1;
		}
		
		if(Anim.animVideo==true){
			time += 1f * Time.deltaTime;
			// Animation has to run before the rect 19 update below, because its first call is what
			// adds GUI_R_A[2].
			Animation ();

			// times loops over about four seconds: for the first two przesun rises at speed1 per
			// second, then it falls at the same rate until times passes 4 and resets. With speed1
			// at 2 (height 480), rect 19 swings about 4 below its base and back.
			times += 1f * Time.deltaTime;
			if(times<2f){
				przesun+=speed1*Time.deltaTime;
			}
			else{
				przesun-=speed1*Time.deltaTime;
				if(times>4){
					times=0f;
				}
			}
			Anim.GUI_R[19]= new Rect(GUI_R_A[2].x, GUI_R_A[2].y + przesun, GUI_R_A[2].width, GUI_R_A[2].height);
		}
	}
	
	void Animation(){
		AnimStart();
		// This half-second delay repeats after each caption switch, because the switch resets time
		// to 0.
		if(time>0.5){
			if(AnimRegister==false){
				if(nowNapis==1){
					// The negative offset decays toward zero, at most all of it in a frame, so the
					// caption slides in from the left. It starts at -speed2 after each advance.
					przesunNapis1 -= przesunNapis1 * Mathf.Min(1f, speed2 * Time.deltaTime);
					// Alpha rises by speed3 per second (5 at height 480, so about 0.2 s to opaque)
					// and is snapped to exactly 1 when reached. Only then does timeNext count the
					// one-second hold before caption 2 starts.
					if(Anim.GUI_S[17].normal.textColor.a<1f){Anim.GUI_S[17].normal.textColor += new Color(0,0,0, speed3 * Time.deltaTime); }
					else{
						Anim.GUI_S[17].normal.textColor = new Color(Anim.GUI_S[17].normal.textColor.r, Anim.GUI_S[17].normal.textColor.g, Anim.GUI_S[17].normal.textColor.b, 1f);
						timeNext+=1f*Time.deltaTime;
						if(timeNext>1f){
							nowNapis=2;
							timeNext=0f;
						}
					}
					Anim.GUI_R[17]= new Rect(GUI_R_A[0].x+przesunNapis1, GUI_R_A[0].y, GUI_R_A[0].width, GUI_R_A[0].height);
				}
				else if(nowNapis==2){
				przesunNapis2 -= przesunNapis2 * Mathf.Min(1f, speed2 * Time.deltaTime);
					// While no switch is requested, the second caption fades in, and a true
					// animations flag is cleared after 0.1 s.
					if(Anim.animVideoNext==false){
						if(Anim.GUI_S[18].normal.textColor.a<1f){Anim.GUI_S[18].normal.textColor += new Color(0,0,0, speed3 * Time.deltaTime); }
						if(animations==true){timeONAnimations += 1f * Time.deltaTime;if(timeONAnimations > 0.1f){timeONAnimations = 0f;animations=false;}}
					}
					else if(Anim.animVideoNext==true){
						// On the last pair, a switch request hands over to the exit branch instead
						// of advancing. Otherwise both captions fade out at speed7 per second.
						if(IdTekst == Tekst_2.Count-1){AnimRegister=true;}
						else{
							if(Anim.GUI_S[17].normal.textColor.a>0f){Anim.GUI_S[17].normal.textColor -= new Color(0,0,0, speed7 * Time.deltaTime); }
							else{Anim.GUI_S[17].normal.textColor = new Color(Anim.GUI_S[17].normal.textColor.r, Anim.GUI_S[17].normal.textColor.g, Anim.GUI_S[17].normal.textColor.b, 0f);}
							if(Anim.GUI_S[18].normal.textColor.a>0f){Anim.GUI_S[18].normal.textColor -= new Color(0,0,0, speed7 * Time.deltaTime); }
							else{
								Anim.GUI_S[18].normal.textColor = new Color(Anim.GUI_S[18].normal.textColor.r, Anim.GUI_S[18].normal.textColor.g, Anim.GUI_S[18].normal.textColor.b, 0f);
								IdTekst++;
								Anim.T1 = Tekst_1[IdTekst];
								Anim.T2 = Tekst_2[IdTekst];
								przesunNapis1 = -1f * speed2;
								przesunNapis2 = -1f * speed2;
								time=0f;
								timeNext=0f;
								Anim.animVideoNext = false;
								nowNapis=1;
							}
						}
					}
					else{
						Anim.GUI_S[18].normal.textColor = new Color(Anim.GUI_S[18].normal.textColor.r, Anim.GUI_S[18].normal.textColor.g, Anim.GUI_S[18].normal.textColor.b, 1f);
					}
					Anim.GUI_R[18]= new Rect(GUI_R_A[1].x+przesunNapis2, GUI_R_A[1].y, GUI_R_A[1].width, GUI_R_A[1].height); 
				}
			}
			else{	// animacja wyjśćia
				// On the first exit frame the current rect 14 is saved in rect, which stays the
				// base for every later position.
				if(raz2==0){
					rect = Anim.GUI_R[14];
					Anim.GUI_R[14]= new Rect(Anim.GUI_R[14].x, rect.y-przesunEnd, Anim.GUI_R[14].width, Anim.GUI_R[14].height);
					raz2 = 1;
				}
				// Grows by speed8*dt of itself each frame, so it accelerates: at height 480 and 60
				// fps each frame multiplies it by 1.15, taking it from 1 past 40 in about 27
				// frames.
				przesunEnd += przesunEnd * speed8 * Time.deltaTime;
				// The menu colors and both captions fade out together at speed5 per second for as
				// long as the exit branch runs.
				Anim.GUI_C[2] -= new Color(0,0,0, speed5 * Time.deltaTime);
				Anim.GUI_C[6] -= new Color(0,0,0, speed5 * Time.deltaTime);
				Anim.GUI_C[7] -= new Color(0,0,0, speed5 * Time.deltaTime);
				Anim.GUI_S[17].normal.textColor -= new Color(0,0,0, speed5 * Time.deltaTime);
				Anim.GUI_S[18].normal.textColor -= new Color(0,0,0, speed5 * Time.deltaTime);
				// The register elements start fading in only after the offset exceeds speed11,
				// which is 40 at a height of 480. They keep fading until the button's text is
				// opaque; raz2 then marks the fade as done.
				if(przesunEnd>speed11 && raz2==1){
					
				register.GUI_C[1] += new Color(0,0,0, speed3 * Time.deltaTime);
				register.GUI_C[0] += new Color(0,0,0, speed4 * Time.deltaTime);
				register.GUI_S[1].normal.textColor += new Color(0,0,0, speed3 * Time.deltaTime);
				if(register.GUI_S[1].normal.textColor.a>=1f){raz2 = 2;}
				}
				
				Anim.GUI_R[14]= new Rect(Anim.GUI_R[14].x, rect.y-przesunEnd, Anim.GUI_R[14].width, Anim.GUI_R[14].height);
				if(etap==0){
					// The pulse changes in proportion to the current value, so pomniejszPrzycisk
					// must be above zero to move. Each stage snaps to its bound once crossed.
					register.pomniejszPrzycisk += register.pomniejszPrzycisk * speed6 * Time.deltaTime;
					if(register.pomniejszPrzycisk>=speed9){
						register.pomniejszPrzycisk = speed9;
						etap=1;
					}
				}
				else if(etap==1){
					register.pomniejszPrzycisk -= register.pomniejszPrzycisk * speed7 * Time.deltaTime;
					if(register.pomniejszPrzycisk<=speed10){
						register.pomniejszPrzycisk = speed10;
						etap=2;
					}
				}
			}
		}

	}
	/// <summary>
	/// The body runs once: it shows the first pair and captures base rects 17, 18 and 19 as GUI_R_A
	/// entries 0, 1 and 2, which lines up only if the list starts empty.
	/// </summary>
	void AnimStart(){
		if(raz==0){
			Anim.T1 = Tekst_1[IdTekst];
			Anim.T2 = Tekst_2[IdTekst];
			GUI_R_A.Add (Anim.GUI_RS[17]);
			GUI_R_A.Add (Anim.GUI_RS[18]);
			GUI_R_A.Add (Anim.GUI_RS[19]);
			raz = 1;
		}
	}
}
