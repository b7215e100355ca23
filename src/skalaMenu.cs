/*
 * Fits an 854x480 design area into the current screen while keeping its aspect ratio, recomputing
 * it every frame. guir holds the fitted area and przesunPosition its offset. VGUI, which must run
 * inside OnGUI, covers the leftover margins with colored bars: side bars on wider screens, top and
 * bottom bars on taller ones.
 */
using UnityEngine;

public class skalaMenu : MonoBehaviour {

    public float przesun;

	public Rect guir;

    public float proporcjeStart, proporcjeNew, oprocentY, odj, odj2;

    public Vector2 procentScale, przesunPosition, procentPosition;

    public GUIStyle tlo;

    public Color color;

	void Start () {

        proporcjeStart = 854f/480f;
        proporcjeNew = (float)Screen.width/(float)Screen.height;

        if (proporcjeStart <= proporcjeNew) {
        oprocentY = 100-100*guir.height/480;
        odj = 854*oprocentY/100;
        guir = new Rect(Screen.width/2-guir.width/2, 0, 854-odj, Screen.height);
        przesunPosition = new Vector2(guir.x-przesun, 0);
        }

        if (proporcjeStart > proporcjeNew) {

        oprocentY = 100-100*guir.width/854;
        odj2 = 480*oprocentY/100;
        guir = new Rect(0, Screen.height/2-guir.height/2, Screen.width, 480-odj2);
        przesunPosition = new Vector2(0, guir.y);
        
        }

        procentScale = new Vector2(guir.width*100/854, guir.height*100/480); 

        procentPosition = new Vector2(guir.width*100/854, guir.height*100/480);
	
    }


    void Update () {

        proporcjeStart = 854f/480f;
        proporcjeNew = (float)Screen.width/(float)Screen.height;

        // Wider screens: width = guir.height*854/480. At 1280x600 it settles at 1067.5 wide with x
        // = 106.25. x uses the previous frame's width, so centering settles one frame late;
        // Screen.width/2 is integer division.
        if (proporcjeStart <= proporcjeNew) {
        oprocentY = 100-100*guir.height/480;
        odj = 854*oprocentY/100;
        guir = new Rect(Screen.width/2-guir.width/2, 0, 854-odj, Screen.height);
        przesunPosition = new Vector2(guir.x-przesun, 0);
        }

        if (proporcjeStart > proporcjeNew) {

        // Taller screens: height = guir.width*480/854, centered vertically across the full width.
        oprocentY = 100-100*guir.width/854;
        odj2 = 480*oprocentY/100;
        guir = new Rect(0, Screen.height/2-guir.height/2, Screen.width, 480-odj2);
        przesunPosition = new Vector2(0, guir.y);
        
        }

        // Both vectors hold the fitted size as a percentage of 854x480.
        procentScale = new Vector2(guir.width*100/854, guir.height*100/480);

        procentPosition = new Vector2(guir.width*100/854, guir.height*100/480);


	}

    /// <summary>
    /// Each bar is as thick as the margin (guir.x or guir.y) left on its side.
    /// </summary>
    public void VGUI() {
        if (proporcjeStart <= proporcjeNew) {

            GUI.backgroundColor = color;
            GUI.Box(new Rect(0, 0, guir.x, guir.height), string.Empty, tlo);
            GUI.Box(new Rect(Screen.width-guir.x, 0, guir.x, guir.height), string.Empty, tlo);

        }

        if (proporcjeStart > proporcjeNew) {

            GUI.backgroundColor = color;
            GUI.Box(new Rect(0, 0, guir.width, guir.y), string.Empty, tlo);
            GUI.Box(new Rect(0, Screen.height-guir.y, guir.width, guir.y), string.Empty, tlo);

        }
    }

} 
