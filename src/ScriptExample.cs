/*
 * Draws a chain of segments inside a GUI window, one per Wykres entry. Each entry's Position.y is
 * a height given as a percentage of skala_pixel_up. For each entry, WindowFunction draws a
 * horizontal box, a vertical box and a red box rotated to join their ends. Update derives the
 * scales from the window size and the height total computed in the previous GUI pass.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
/// <summary>
/// WindowFunction fills From as the segment start and Position's x as its width and z as its
/// diagonal length.
/// </summary>
[System.Serializable]
public class Wykres2 {
	public Vector2 From;
	public Vector3 Position;
}

public class ExampleClass : MonoBehaviour {

	public GUIStyle tex;

	public Vector2 from;

	public Vector3 position;
	private float katTanges;
	private float kat;

	public List<Wykres2> Wykres;

	public float skala_pixel_down;
	public float skala_pixel_up;
	public float wysokosc;

	public Rect windowRect = new Rect(20, 20, 120, 50);

	void Update () {

		// The window width is shared equally between entries, minus 2 px each.
		skala_pixel_down = windowRect.width/Wykres.Count - 2;
		skala_pixel_up = ((windowRect.height+150)*wysokosc)/243;

		// The chain starts 10 px above the window's bottom edge.
		from = new Vector2(from.x, windowRect.height-10);
	}
	
	void OnGUI() { 
		windowRect = GUI.Window (0, windowRect, WindowFunction, "My Window");
	}
	
	void WindowFunction(int windowID) { 

		for(int i=0; i<Wykres.Count; i++){
			// Entry height is scaled as a percentage of skala_pixel_up.
			float wyso2 = Wykres[i].Position.y*skala_pixel_up/100;

			if(i==0){
				wysokosc = 0;
				Wykres[i].From = from;
			}else{
				// The test holds whenever Position.y is positive, so wysokosc totals the positive
				// values after the first entry.
				if(wysokosc < wysokosc+Wykres[i].Position.y){
					wysokosc += Wykres[i].Position.y;
				}

				float wyso_minus2 = Wykres[i-1].Position.y*skala_pixel_up/100;
				// Each entry starts where the previous one ended: one width to the right and the
				// previous scaled height higher.
				Wykres[i].From = new Vector2(skala_pixel_down*i+from.x, Wykres[i-1].From.y-wyso_minus2);
			}
			
			// z is computed from Position.x before this assignment replaces it; after the first
			// pass that x already equals skala_pixel_down.
			Wykres[i].Position = new Vector3(skala_pixel_down, Wykres[i].Position.y, Mathf.Sqrt(Wykres[i].Position.x*Wykres[i].Position.x+wyso2*wyso2));
			katTanges =  Mathf.Atan2 (wyso2*-1,Wykres[i].Position.x);
			// 45/0.7853982 equals 180/π, converting radians to degrees. The height is negated
			// because GUI y grows downward.
			kat = katTanges*45/(0.7853982f);

			GUI.backgroundColor = Color.white;
			GUI.Box(new Rect(Wykres[i].From.x,Wykres[i].From.y,Wykres[i].Position.x,1), string.Empty, tex);
			GUI.Box(new Rect(Wykres[i].From.x+Wykres[i].Position.x,Wykres[i].From.y,1,wyso2*-1), string.Empty, tex);


			// Saving and restoring the matrix confines the rotation to the red box.
			Matrix4x4 matrixBufor = GUI.matrix;
			Vector2 pivot = new Vector2 (Wykres[i].From.x,Wykres[i].From.y);
			GUIUtility.RotateAroundPivot (kat, pivot);
			GUI.backgroundColor = Color.red;
			GUI.Box(new Rect(Wykres[i].From.x,Wykres[i].From.y,Wykres[i].Position.z,2), string.Empty, tex);
			GUI.matrix = matrixBufor;
				
		}
	}
}
