/*
 * Shows a slide-in notification panel for a random channel that reports subscribers gained or lost
 * and applies that change to downB.suby, or shows a plain message when Wiadomosc is set. Start
 * scales rectangles, fonts and content offsets authored for an 854×480 layout to the stored screen
 * size, and keeps the scaled rest positions in GUI_RS. Update runs a stage machine in przesunEtap:
 * pick and apply the event, slide in, wait, slide down while fading, then reset. kolejka counts
 * notifications still waiting. SGUI draws the panel only while NewInfo is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class Powiadomienia : MonoBehaviour
{
	public GUIBack downB;
	public CP_NewList cp_NewList;
	public CentrumPowiadomien cp;
	/// <summary>
	/// Update and SGUI index these lists directly: GUI_R needs at least 8 rectangles, GUI_S at
	/// least 11 styles and GUI_C at least 5 colors.
	/// </summary>
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	/// <summary>
	/// Authored font sizes, recorded in Start before fontSize is overwritten, so scaling starts
	/// from the inspector value and not from an already scaled one.
	/// </summary>
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	public List<BazaYoutuberow> Baza_youtuberow;
	public int suby;
	public string Uzytkownik;
	public bool like;
	public bool Wiadomosc;
	/// <summary>
	/// Horizontal slide offset. It starts at speed1, which is negative, so subtracting it from a
	/// rest x pushes the panel to the right; it decays toward -2 while sliding in.
	/// </summary>
	public float przesunX;
	public float przesunY;
	public bool NewInfo;
	public int przesunEtap;
	public float time;
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras;
	public float textScale;
	public float speed1;
	public int kolejka;
	private GameObject LG;
	private Languages LG_Script;
	public int los;
	/// <summary>
	/// Lowers the 40-in-101 chance of a loss in Update.
	/// </summary>
	public float wiekszaSzansa_BractwoW;
	/// <summary>
	/// Multiplier on every subscriber change, for losses and gains alike; 1 leaves the rolled
	/// amount unchanged.
	/// </summary>
	public float wiecejWidzow_BractwoW=1;
	
	void  Start (){
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		// Starting offset for the slide: 410 units of the 854-wide layout scaled to the stored
		// screen width. For example, width 1708 gives -820.
		speed1 = -410f*PlayerPrefs.GetFloat("Screen.w")/854;
		przesunX = speed1;
		for (int i = 0; i < GUI_S.Count; i++) {
			GUI_S_Size.Add(GUI_S[i].fontSize);
			
		}
		for (int a = 0; a < GUI_S.Count; a++) {
			GUI_SA.Add(GUI_S[a].contentOffset);
		}
		// Screen diagonal. The 979.6509 used below is the diagonal of 854×480, so fonts scale by
		// the ratio of the two diagonals.
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		
		for ( int g = 0; g < GUI_R.Count ; g++){
			// wartosc.x works out to x·screenW/854, and the other fields follow the same pattern,
			// which maps the 854×480 layout onto the stored screen size. For example, x 427 on
			// width 1708 gives 854. A zero field divides to infinity here and so scales back to
			// zero.
			wynik.x= 854 / GUI_R[g].x;
			wynik.y = 480 / GUI_R[g].y;
			wynik.width = 854 / GUI_R[g].width;
			wynik.height = 480/ GUI_R[g].height;
				
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			GUI_R[g] = wartosc;
			GUI_R[g] = new Rect(GUI_R[g].x+ PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[g].y+ PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[g].width,GUI_R[g].height);	
			
			
		}
		for ( int r = 0; r < GUI_S.Count ; r++){
			// For example, size 12 on a 1708×960 screen has diagonal 1959.3 and gives 24.
			textScale = GUI_S_Size[r]*Pitagoras/979.6509f;
			GUI_S[r].fontSize =(int) textScale;
				
		}
				
		
		for ( int w = 0; w < GUI_R.Count ; w++){
			// GUI_RS keeps these rest positions. Every later placement is computed from them, so
			// moving GUI_R never accumulates drift.
			GUI_RS.Add (GUI_R[w]);
		}
		for ( int x = 0; x < GUI_S.Count ; x++){	
			GUI_S[x].contentOffset = new Vector2(GUI_SA[x].x*PlayerPrefs.GetFloat("Screen.w")/854,GUI_SA[x].y*PlayerPrefs.GetFloat("Screen.h")/480);
		}
		for ( int z = 0; z < GUI_R.Count ; z++){	
			// Parks the panel off to the right by -przesunX and 2 units lower, ready for the first
			// slide-in.
			GUI_R[z] = new Rect(GUI_RS[z].x-przesunX,GUI_RS[z].y+2,GUI_RS[z].width,GUI_RS[z].height);
		}
		
	}
	
	void  Update (){
		// Takes the next queued item only when nothing is showing, so notifications play one at a
		// time.
		if(kolejka>0){
			if(!NewInfo){
				kolejka--;
				NewInfo = true;
			}
		}
		if(NewInfo){
			
			
			if(przesunEtap==0){
				if(Wiadomosc==false){
					
					// Because the upper bound is exclusive and the lower bound is 1, entry 0 is
					// never chosen here. It supplies the icon for plain messages instead.
					int rand = UnityEngine.Random.Range (1, Baza_youtuberow.Count);
					rand = UnityEngine.Random.Range (1, Baza_youtuberow.Count);
					rand = UnityEngine.Random.Range (1, Baza_youtuberow.Count);
					rand = UnityEngine.Random.Range (1, Baza_youtuberow.Count);
					GUI_S[1].normal.background = Baza_youtuberow[rand].ikona;
					Uzytkownik = Baza_youtuberow[rand].nazwa;
					
					// Only a 0 out of 0..2 makes a subscriber event. A 1 or 2 jumps to stage 3,
					// which resets at once, so nothing is shown.
					los= UnityEngine.Random.Range (0, 3);
					if(los==0){
						
						los = UnityEngine.Random.Range (0, 101);
						// los is 0..100, so with wiekszaSzansa_BractwoW at 0 a loss comes on 40 of
						// 101 values; raising it shrinks that range.
						if(los<40-wiekszaSzansa_BractwoW){
							like =false;
							
							// The amount tier depends on current subscribers. For example, 2000
							// falls under 6500 and rolls 170..379 before the multiplier.
							if(downB.suby<500){
								suby = UnityEngine.Random.Range (0, 80);
							
							}else				
							if(downB.suby<1500){
								suby = UnityEngine.Random.Range (0, 100)+80;
								
							}else		if(downB.suby<6500){
								suby = UnityEngine.Random.Range (0, 210)+170;
								
							}else		if(downB.suby<16000){
								suby = UnityEngine.Random.Range (0, 300)+240;
								
							}else		if(downB.suby<32000){
								suby = UnityEngine.Random.Range (0, 400)+440;
								
							}else		if(downB.suby<64000){
								suby = UnityEngine.Random.Range (0, 300)+740;
								
							}else		if(downB.suby<128000){
								suby = UnityEngine.Random.Range (0, 800)+3000;
								
							}else		if(downB.suby<256000){
								suby = UnityEngine.Random.Range (0, 2000)+9000;
								
							}else		if(downB.suby<512000){
								suby = UnityEngine.Random.Range (0, 3000)+14000;
								
							}else{
								suby = UnityEngine.Random.Range (0, 1000)+16000;
								
							}
						
							suby = (int)(suby * wiecejWidzow_BractwoW);
							// A loss takes at most the subscribers the player has.
							if(suby > downB.suby){suby = (int)downB.suby;}
							downB.suby-=suby;
							// Records the event in the notification list and increments the count
							// on cp.
							cp_NewList.Powiadomienie(Uzytkownik,GUI_S[1].normal.background,like,suby);
							cp.NewList+=1;
							przesunEtap = 1;
						}else{
							
							// Gain branch: uses the same tiers as the loss branch, but the amount
							// is added with no clamp.
							like = true;
							
							
							if(downB.suby<500){
								suby = UnityEngine.Random.Range (0, 80);
								
							}else				
							if(downB.suby<1500){
								suby = UnityEngine.Random.Range (0, 100)+80;
								
							}else		if(downB.suby<6500){
								suby = UnityEngine.Random.Range (0, 210)+170;
								
							}else		if(downB.suby<16000){
								suby = UnityEngine.Random.Range (0, 300)+240;
								
							}else		if(downB.suby<32000){
								suby = UnityEngine.Random.Range (0, 400)+440;
								
							}else		if(downB.suby<64000){
								suby = UnityEngine.Random.Range (0, 300)+740;
								
							}else		if(downB.suby<128000){
								suby = UnityEngine.Random.Range (0, 800)+3000;
								
							}else		if(downB.suby<256000){
								suby = UnityEngine.Random.Range (0, 2000)+9000;
								
							}else		if(downB.suby<512000){
								suby = UnityEngine.Random.Range (0, 3000)+14000;
								
							}else{
								suby = UnityEngine.Random.Range (0, 1000)+16000;
								
							}
							suby = (int)(suby * wiecejWidzow_BractwoW);
							downB.suby+=suby;
							cp_NewList.Powiadomienie(Uzytkownik,GUI_S[1].normal.background,like,suby);	
							cp.NewList+=1;
							
							przesunEtap = 1;
						}
						
						
					}else{
						// Goes straight to the reset, so NewInfo clears on the next frame and the
						// queue moves on.
						przesunEtap = 3;
					}	
				}else{
					// Plain message: only the counter and the icon change. Nothing is passed to
					// cp_NewList and downB.suby is left as it is.
					cp.NewList+=1;
					GUI_S[1].normal.background = Baza_youtuberow[0].ikona;
					przesunEtap = 1;
				}
			}else{
				if(przesunEtap == 1){
					// Multiplies przesunX by (1 - 9·dt) each frame, an ease-out toward zero; at 60
					// fps that is about 0.85 per frame. A frame longer than 1/9 s flips the sign,
					// which also passes the check below.
					przesunX+= przesunX*(-9)*Time.deltaTime;
					for ( int g = 0; g < GUI_R.Count ; g++){	
						GUI_R[g] = new Rect(GUI_RS[g].x-przesunX,GUI_RS[g].y+2,GUI_RS[g].width,GUI_RS[g].height);
					}
					
					// Snaps to -2 so the final position is exact, however the decay landed.
					if(przesunX>-2){
						
						przesunX = -2;
						for ( int r = 0; r < GUI_R.Count ; r++){
							GUI_R[r] = new Rect(GUI_RS[r].x-przesunX,GUI_RS[r].y+2,GUI_RS[r].width,GUI_RS[r].height);
							
						}
						
						przesunEtap = 2;
						
					}
				}else{
					if(przesunEtap == 2){
						
						// Hold time in seconds; stage 3 sets it to 1.8.
						time-= 1 * Time.deltaTime;
						
						if(time<0){
							
							// przesunY grows by 5·dt of itself each frame from the 2 set in stage
							// 3, so the drop accelerates.
							przesunY+= przesunY*5*Time.deltaTime;
							for ( int h = 0; h < GUI_R.Count ; h++){	
								GUI_R[h] = new Rect(GUI_RS[h].x-przesunX,GUI_RS[h].y+przesunY,GUI_RS[h].width,GUI_RS[h].height);
							}
							
							// Alpha falls by 1.2 per second, so fading from 1 takes about 0.83 s.
							// The text alpha of style 5 decides when the fade is over.
							GUI_C[0]-=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_C[1]-=new Color(0,0,0,1.2f*Time.deltaTime);
							
							GUI_C[2]-=new Color(0,0,0,1.2f*Time.deltaTime);
							
							GUI_C[3]-=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_C[4]-=new Color(0,0,0,1.2f*Time.deltaTime);
							
							GUI_S[2].normal.textColor -=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[4].normal.textColor -=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[5].normal.textColor -=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[7].normal.textColor -=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[8].normal.textColor -=new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[9].normal.textColor -=new Color(0,0,0,1.2f*Time.deltaTime);
							
							if(GUI_S[5].normal.textColor.a<0){
								
								
								
								
								przesunEtap = 3;
							}
						}
					}else{
						if(przesunEtap == 3){
							// Restores full alpha for the next notification, because the fade left
							// these values below zero.
							GUI_C[0] = new Color(GUI_C[0].r,GUI_C[0].g,GUI_C[0].b,1f);
							GUI_C[1] = new Color(GUI_C[1].r,GUI_C[1].g,GUI_C[1].b,1f);
							
							GUI_C[2] = new Color(GUI_C[2].r,GUI_C[2].g,GUI_C[2].b,1f);
							
							GUI_C[3] = new Color(GUI_C[3].r,GUI_C[3].g,GUI_C[3].b,1f);
							GUI_C[4] = new Color(GUI_C[4].r,GUI_C[4].g,GUI_C[4].b,1f);
							
							GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r,GUI_S[2].normal.textColor.g,GUI_S[2].normal.textColor.b,1f);
							GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r,GUI_S[4].normal.textColor.g,GUI_S[4].normal.textColor.b,1f);
							GUI_S[5].normal.textColor = new Color(GUI_S[5].normal.textColor.r,GUI_S[5].normal.textColor.g,GUI_S[5].normal.textColor.b,1f);
							GUI_S[7].normal.textColor = new Color(GUI_S[7].normal.textColor.r,GUI_S[7].normal.textColor.g,GUI_S[7].normal.textColor.b,1f);
							GUI_S[8].normal.textColor = new Color(GUI_S[8].normal.textColor.r,GUI_S[8].normal.textColor.g,GUI_S[8].normal.textColor.b,1f);
							GUI_S[9].normal.textColor = new Color(GUI_S[9].normal.textColor.r,GUI_S[9].normal.textColor.g,GUI_S[9].normal.textColor.b,1f);
							
							// Returns to the off-screen start and rearms the timer, then clears
							// NewInfo so the queue can feed the next notification.
							przesunX = speed1;
							przesunY = 2;
							time = 1.8f;
							for ( int e = 0; e < GUI_R.Count ; e++){
								GUI_R[e] = new Rect(GUI_RS[e].x-przesunX,GUI_RS[e].y+przesunY,GUI_RS[e].width,GUI_RS[e].height);	
								
							}
							if(Wiadomosc){
								
								Wiadomosc = false;
							}
							
							przesunEtap = 0;
							NewInfo = false;
						}
					}
				}
				
				
			}
		}
		
	}
	
	
	/// <summary>
	/// Draws the current notification using the rectangles that Update moves, so it has to run
	/// during a GUI pass. Nothing is drawn unless NewInfo is set.
	/// </summary>
	public void SGUI() {
           if(NewInfo){
			if(Wiadomosc==false){
				// like picks the title text. The last line shows suby between two localized
				// strings.
				if(like){
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[7],string.Empty,GUI_S[10]);
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
					GUI.backgroundColor = GUI_C[1];
					GUI.Box(GUI_R[1],string.Empty,GUI_S[1]);
					GUI.Box(GUI_R[0],LG_Script.TextString[72],GUI_S[7]);
					GUI.Box(new Rect(GUI_R[0].x,GUI_R[0].y + 3*PlayerPrefs.GetFloat("Screen.h")/480+GUI_S[7].fontSize,GUI_R[0].width,GUI_R[0].height),LG_Script.TextString[66]+" "+Uzytkownik,GUI_S[8]);
					GUI.Box(new Rect(GUI_R[0].x,GUI_R[0].y + 4*PlayerPrefs.GetFloat("Screen.h")/480+GUI_S[7].fontSize+GUI_S[8].fontSize,GUI_R[0].width,GUI_R[0].height),LG_Script.TextString[67]+suby+" "+LG_Script.TextString[69],GUI_S[8]);
				}else{
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[7],string.Empty,GUI_S[10]);
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
					GUI.backgroundColor = GUI_C[1];
					GUI.Box(GUI_R[1],string.Empty,GUI_S[1]);
					GUI.Box(GUI_R[0],LG_Script.TextString[73],GUI_S[7]);
					GUI.Box(new Rect(GUI_R[0].x,GUI_R[0].y + 3*PlayerPrefs.GetFloat("Screen.h")/480+GUI_S[7].fontSize,GUI_R[0].width,GUI_R[0].height),LG_Script.TextString[66]+" "+Uzytkownik,GUI_S[8]);
					GUI.Box(new Rect(GUI_R[0].x,GUI_R[0].y + 4*PlayerPrefs.GetFloat("Screen.h")/480+GUI_S[7].fontSize+GUI_S[8].fontSize,GUI_R[0].width,GUI_R[0].height),LG_Script.TextString[68]+suby+" "+LG_Script.TextString[69],GUI_S[8]);
				}	
			}else{
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[7],string.Empty,GUI_S[10]);
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
					GUI.backgroundColor = GUI_C[1];
					GUI.Box(GUI_R[1],string.Empty,GUI_S[1]);
					// Message variant: fixed localized lines, with no channel name or count.
					GUI.Box(GUI_R[0],LG_Script.TextString[65],GUI_S[7]);
					GUI.Box(new Rect(GUI_R[0].x,GUI_R[0].y + 3*PlayerPrefs.GetFloat("Screen.h")/480+GUI_S[7].fontSize,GUI_R[0].width,GUI_R[0].height),LG_Script.TextString[70],GUI_S[8]);
					GUI.Box(new Rect(GUI_R[0].x,GUI_R[0].y + 4*PlayerPrefs.GetFloat("Screen.h")/480+GUI_S[7].fontSize+GUI_S[8].fontSize,GUI_R[0].width,GUI_R[0].height),LG_Script.TextString[71],GUI_S[8]);
			}	
		}
    }
}

/// <summary>
/// One channel entry that Update can pick; its nazwa and ikona fill the notification.
/// </summary>
[System.Serializable]
public class BazaYoutuberow {
	
	public string nazwa ;
	public Texture2D ikona ;
	public Vector2 wplyw;
}
