/*
 * Fits an 854×480 reference area inside the canvas size at that aspect ratio and fills the
 * leftover margins with bars drawn in the tlo style. Start computes the fitted rect guir once.
 * Update repeats the fit for the first half second of the level and scales the object by guir over
 * the reference size.
 */
using UnityEngine;

public class ScaleUI : MonoBehaviour 
{
	public RectTransform UIRect;
	public Vector2 UIScreen;
	public float proporcjeNew;
	public float proporcjeStart;
	public float przesun;
	public Rect guir;
	public float oprocentY;
	public float odj;
	public float odj2;
	public Vector2 procentScale;
	public Vector2 przesunPosition;
	public Vector2 procentPosition;
	public GUIStyle tlo;
	public Color color;
	void  Start (){
		UIScreen =new Vector2 (UIRect.sizeDelta.x,UIRect.sizeDelta.y);
		// This is 854/480. Canvases that are equal or wider get side bars; narrower ones get top
		// and bottom bars.
		proporcjeStart = 1.7791667f;
		proporcjeNew  = UIScreen.x/UIScreen.y;
		if(proporcjeStart <= proporcjeNew)
		{
			// Width works out to 854·guir.height/480, and x is centred using the previous width,
			// so each pass builds on the one before. On a 1200×480 canvas, one pass sets height
			// 480, the next sets width 854, and the one after sets x to 173.
			oprocentY = 100-100*guir.height/480;
			odj = 854 * oprocentY/100;
			guir = new Rect((UIScreen.x/2)-guir.width/2,0,854-odj,UIScreen.y);
			przesunPosition = new Vector2(guir.x-przesun,0);
		}
		
		if(proporcjeStart > proporcjeNew)
		{
			// Mirror case: width becomes the canvas width, height becomes 480·guir.width/854, and
			// y is centred using the previous height.
			oprocentY = 100-100*guir.width/854;
			odj2 = 480 * oprocentY/100;
			guir = new Rect(0,(UIScreen.y/2)-guir.height/2,UIScreen.x,480-odj2);
			przesunPosition = new Vector2(0,guir.y);
		}
		procentScale = new Vector2(guir.width*100/854,guir.height*100/480);
		procentPosition = new Vector2(guir.width*100/854,guir.height*100/480);
		
	}
	
	void  Update (){
		if(Time.timeSinceLevelLoad<0.5F)
		{
			UIScreen =new Vector2 (UIRect.sizeDelta.x,UIRect.sizeDelta.y);
			proporcjeStart = 1.7791667f;
			proporcjeNew  = UIScreen.x/UIScreen.y;
			if(proporcjeStart <= proporcjeNew)
			{
				oprocentY = 100-100*guir.height/480;
				odj = 854 * oprocentY/100;
				guir = new Rect((UIScreen.x/2)-guir.width/2,0,854-odj,UIScreen.y);
				przesunPosition = new Vector2(guir.x-przesun,0);
			}
			
			if(proporcjeStart > proporcjeNew)
			{
				oprocentY = 100-100*guir.width/854;
				odj2 = 480 * oprocentY/100;
				guir = new Rect(0,(UIScreen.y/2)-guir.height/2,UIScreen.x,480-odj2);
				przesunPosition = new Vector2(0,guir.y);
			}
			
			
			
			procentScale = new Vector2(guir.width*100/854,guir.height*100/480);
			procentPosition = new Vector2(guir.width*100/854,guir.height*100/480);
			this.gameObject.transform.localScale = new Vector3(guir.width/854,guir.height/480,1);
		}
	}
	
	void OnGUI()
	{
		if(proporcjeStart <= proporcjeNew)
		{
			GUI.backgroundColor = color;
			// The bars fill the margins outside guir, using its x or y as the bar thickness.
			GUI.Box(new Rect(0,0,guir.x,guir.height),string.Empty,tlo);
			GUI.Box(new Rect(Screen.width-guir.x,0,guir.x,guir.height),string.Empty,tlo);
		}
		
		if(proporcjeStart > proporcjeNew)
		{
			GUI.backgroundColor = color;
			GUI.Box(new Rect(0,0,guir.width,guir.y),string.Empty,tlo);
			GUI.Box(new Rect(0,Screen.height-guir.y,guir.width,guir.y),string.Empty,tlo);
		}
		

	}
}
