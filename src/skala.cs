/*
 * Fits an 854×480 reference area into the screen, keeping its aspect ratio and centring it. It
 * fills the screen width or height and masks the spare margins with two boxes in OnGUI. On scene
 * index 1 the result is computed during the first 0.5 s after load and saved to PlayerPrefs as
 * "Screen.w", "Screen.h" and przesunPosition. Other scenes read those back and recompute. The
 * animation scripts scale their speeds from "Screen.h".
 */
using UnityEngine;

public class skala : MonoBehaviour 
{
	public float przesun;
	public Rect guir;
	public float proporcjeStart;
	public float proporcjeNew;
	public float oprocentY;
	public float odj;
	public float odj2;
	public Vector2 procentScale;
	public Vector2 przesunPosition;
	public Vector2 procentPosition;
	public GUIStyle tlo;
	public Color color;


	void Start () 
	{
		// Runs only on scene index 1 and only right after load. Elsewhere the fields keep their
		// inspector values until Update.
		if (Time.timeSinceLevelLoad < 0.20f && Application.loadedLevel == 1)
		{
			// Equal to 854/480, the reference ratio. A wider screen gets side margins; a narrower
			// one gets top and bottom margins.
			proporcjeStart  = 1.7791666666666666666666666666667f;
			proporcjeNew = (float)Screen.width/(float)Screen.height;
			
			if (proporcjeStart <= proporcjeNew)
			{			
				// Wide branch: the new width works out to 854 * old height / 480, and x uses the
				// width from before this assignment. Example at 2160×1080: after one pass the
				// height is 1080; the next pass gives width 1921.5; the one after gives x = 1080 -
				// 960.75 = 119.25. Repeating every frame lets the value settle.
				oprocentY =  100f - ((100f * guir.height)/480f);
				odj = 854f * oprocentY / 100f;
				guir = new Rect(Screen.width/2-guir.width/2,0,854 - odj,Screen.height);
				przesunPosition = new Vector2(guir.x - przesun,0);					
			} 
			if (proporcjeStart > proporcjeNew)
			{
				// Narrow branch: the height becomes 480 * old width / 854, and y centres using the
				// previous height.
				oprocentY = 100f - ((100f * guir.width)/854f);
				odj2 = 480f * oprocentY / 100f;
				guir = new Rect(0,Screen.height/2-guir.height/2,Screen.width,480 - odj2);
				przesunPosition = new Vector2(0, guir.y);					
			}
			
			procentScale = new Vector2((guir.width * 100f)/854f,(guir.height * 100f)/480f);			
			procentPosition = new Vector2((guir.width * 100f)/854f,(guir.height * 100f)/480f);
			
		}
	}

	void Update () 
	{		
		if (Time.timeSinceLevelLoad < 0.5f)
		{
			if (Application.loadedLevel == 1)
			{
				proporcjeStart  = 1.7791666666666666666666666666667f;
				proporcjeNew = (float)Screen.width/(float)Screen.height;			
			
				if (proporcjeStart <= proporcjeNew)
				{			
					oprocentY =  100f - ((100f * guir.height)/480f);
					odj = 854f * oprocentY / 100f;
					guir = new Rect(Screen.width/2-guir.width/2,0,854 - odj,Screen.height);
					przesunPosition = new Vector2(guir.x - przesun,0);					
				} 
				if (proporcjeStart > proporcjeNew)
				{
					oprocentY = 100f - ((100f * guir.width)/854f);
					odj2 = 480f * oprocentY / 100f;
					guir = new Rect(0,Screen.height/2-guir.height/2,Screen.width,480 - odj2);
					przesunPosition = new Vector2(0, guir.y);					
				}
			
				// Both vectors hold the same value: the fitted size as a percentage of 854×480.
				procentScale = new Vector2((guir.width * 100f)/854f,(guir.height * 100f)/480f);			
				procentPosition = new Vector2((guir.width * 100f)/854f,(guir.height * 100f)/480f);			
			PlayerPrefs.SetFloat("Screen.w",guir.width);
			PlayerPrefs.SetFloat("Screen.h",guir.height);		
			PlayerPrefs.SetFloat("przesunPosition.x",przesunPosition.x);
			PlayerPrefs.SetFloat("przesunPosition.y",przesunPosition.y);			
			}
			else
			{
				// Outside scene 1, the stored size is read back and then refitted with the same
				// two branches, so margins follow this scene's screen.
				guir.width = PlayerPrefs.GetFloat("Screen.w");
				guir.height = PlayerPrefs.GetFloat("Screen.h");
				przesunPosition.x = PlayerPrefs.GetFloat("przesunPosition.x");
				przesunPosition.y = PlayerPrefs.GetFloat("przesunPosition.y");
				procentScale = new Vector2((guir.width * 100f)/854f,(guir.height * 100f)/480f);									
				procentPosition = new Vector2((guir.width * 100f)/854f,(guir.height * 100f)/480f);								
				proporcjeStart  = 1.7791666666666666666666666666667f;
				proporcjeNew = (float)Screen.width/(float)Screen.height;			
				if (proporcjeStart <= proporcjeNew)
				{			
					oprocentY =  100f - ((100f * guir.height)/480f);
					odj = 854f * oprocentY / 100f;
					guir = new Rect(Screen.width/2-guir.width/2,0,854 - odj,Screen.height);
					przesunPosition = new Vector2(guir.x - przesun,0);					
				} 
				if (proporcjeStart > proporcjeNew)
				{
					oprocentY = 100f - ((100f * guir.width)/854f);
					odj2 = 480f * oprocentY / 100f;
					guir = new Rect(0,Screen.height/2-guir.height/2,Screen.width,480 - odj2);
					przesunPosition = new Vector2(0, guir.y);					
				}			
			}
		}
	}
	void OnGUI () 
	{

		// When the ratio is exactly equal neither test passes and no mask is drawn, though Update
		// took the wide branch. In the 2160×1080 example the boxes span 0–119.25 and 2040.75–2160
		// horizontally.
		if (proporcjeStart < proporcjeNew)
		{
			GUI.backgroundColor = color;
			GUI.Box(new Rect(0,0,guir.x,guir.height),string.Empty,tlo);
			GUI.Box(new Rect(Screen.width - guir.x,0,guir.x,guir.height),string.Empty,tlo);
		}
		if (proporcjeStart > proporcjeNew)
		{				
			GUI.backgroundColor = color;
			GUI.Box(new Rect(0,0,guir.width,guir.y),string.Empty,tlo);
			GUI.Box(new Rect(0,Screen.height - guir.y,guir.width,guir.y),string.Empty,tlo);
		}
	}
}
