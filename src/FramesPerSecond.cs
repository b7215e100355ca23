/*
 * Smooths frame time, samples FPS every half second into a rolling list of at most 54 values, and
 * keeps a running sum and count for the average. Draws a coloured label, and a button toggles a
 * window with a bar chart of the samples. Update does the timing and colouring, while OnGUI
 * samples and draws.
 */
using UnityEngine;
using System.Collections.Generic;

public class FramesPerSecond : MonoBehaviour {

	public List<float> WykresFPS;

	public Rect rect, rect2;
	
	public GUIStyle style, style2, style3;
	public Color32 color, colorBG;

	private float deltaTime = 0;
	public float time;

	
	public float fps;
	public float FPS_Suma;
	public float FPS_Takt;

	public bool On = false;

	private int raz = 0;

	public Rect windowRect = new Rect(20, 20, 120, 50);

	public float DPI;
	public Vector2 DPI_Screen;
	public float inches;

	void Start () {

		// The label is shifted by an offset saved in PlayerPrefs.
		rect = new Rect(rect.x+PlayerPrefs.GetFloat("przesunPosition.x"),rect.y+PlayerPrefs.GetFloat("przesunPosition.y"),rect.width,rect.height);

		DPI = Screen.dpi;
		// Saved pixel size over DPI gives inches; an unknown DPI (0) leaves the size at 0.
		if(DPI > 0){
			// For example, 1080x1920 pixels at 480 DPI gives 2.25 by 4 inches, a diagonal of about
			// 4.6.
			DPI_Screen = new Vector2(PlayerPrefs.GetFloat("Screen.w")/DPI,PlayerPrefs.GetFloat("Screen.h")/DPI);
			inches = Mathf.Sqrt((DPI_Screen.x*DPI_Screen.x)+(DPI_Screen.y*DPI_Screen.y));
		}
	}

	void Update () {

		// Exponential average giving 10% weight to the newest frame: 0.02 with a 0.03 s frame
		// becomes 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		// Counted down once a frame here, as OnGUI can run several times a frame.
		time -= 1*Time.deltaTime;

		// Green at 50 fps and above, yellow from 25 to below 50, red below 25.
		if(fps >= 50){
			color = new Color32(0,180,0,255);
		}else if(fps < 50 && fps >= 25){
			color = new Color32(255,255,0,255);
		}else{
			color = new Color32(255,0,0,255);
		}

		// Runs once: it drops the first serialized sample together with its share of the sum and
		// count. The list must then hold at least one entry.
		if(raz == 0){
			FPS_Suma-=WykresFPS[0];
			FPS_Takt--;
			WykresFPS.RemoveAt(0);

			raz = 1;
		}

	}

	void OnGUI()
	{
		float msec = deltaTime * 1000.0f;
		fps = 1.0f / deltaTime;

		if(time <= 0){
			// Below 54 samples the list grows; at 54 the oldest is removed first, so the count
			// stays at 54 and the sum matches the list.
			if(WykresFPS.Count < 54){
				WykresFPS.Add(fps);
				FPS_Suma+=fps;
				FPS_Takt++;

			}else{

				FPS_Suma-=WykresFPS[0];
				FPS_Takt--;
				WykresFPS.RemoveAt(0);

				WykresFPS.Add(fps);
				FPS_Suma+=fps;
				FPS_Takt++;

			}
			// 54 samples at 0.5 s cover the last 27 seconds.
			time = 0.5f;
		}

		// With a zero count, the float division yields NaN or infinity rather than an exception.
		string text = string.Format("{0:0.0} ms   ({1:0.} fps [" + (FPS_Suma/FPS_Takt).ToString("f1") + " fps]   Screen: " + inches.ToString("f1") + "\"", msec, fps);
		GUI.backgroundColor = color;
		GUI.Label(rect, text, style);

		GUI.backgroundColor = new Color(0,0,0,0);
		// A transparent 200x23 button at the top-left corner toggles the window.
		if(GUI.Button(new Rect(0,0,200,23),string.Empty)){
			if(On){
				On = false;
			}else{
				On = true;
			}
		}
		if(On){
			GUI.backgroundColor = colorBG;
			windowRect = GUI.Window (0, windowRect, DoMyWindow, " Debug Consol [ *FPS* | © Jan Nowak ]",style2);
		}
	}

	void DoMyWindow(int windowID) {
		for(int i=0; i < WykresFPS.Count; i++){
			if(WykresFPS[i] >= 50){
				GUI.backgroundColor = new Color32(0,180,0,255);
			}else if(WykresFPS[i] < 50 && WykresFPS[i] >= 25){
				GUI.backgroundColor = new Color32(255,255,0,255);
			}else{
				GUI.backgroundColor = new Color32(255,0,0,255);
			}
			// Bars are 5 px wide at a 15 px pitch, each as tall in pixels as its FPS value and
			// sitting on the window's bottom edge. Sample 2 at 60 fps is drawn at x 35, y
			// height-60.
			GUI.Box(new Rect(i*5+10*i+5,windowRect.height-WykresFPS[i],5,WykresFPS[i]), string.Empty+(int)WykresFPS[i], style3);

		}
	}
}
