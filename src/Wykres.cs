/*
 * Draws a line chart of up to eight values in a GUI window. SStart finds the extremes and sets the
 * vertical scale. It then computes each point's pixel start, its rise from the previous value, its
 * triangle of width, height and length, and its angle. Update appends a new value when add is set
 * and recomputes when refresh is set. OnWykres draws three value labels and a rotated box for each
 * segment.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// triangle stores the step width, the rise in pixels and the segment length; kat is the angle in
/// degrees.
/// </summary>
[System.Serializable]
public class DataWykres {
	public int day;
	public int Suby;
	public int SubyPrzyrost;
	public Vector2 Position;
	public Vector3 triangle;
	public float kat;
}


public class Wykres : MonoBehaviour {

	public List<Rect> GUI_R;
	public List<GUIStyle> GUI_S;
	public List<Color> GUI_C;

	public int SkalaOsiY = 10;
	public int SkalaOsiX = 7;
	/// <summary>
	/// Extremes start from sentinels and are reset before each refresh.
	/// </summary>
	public int najmniejszaWartosc = 10000000; // wyliczana 
	public int najwiekszaWartosc; // wyliczana 

	private float PunktToPixel;

	public List<DataWykres> PunktyWykresu; 

	public bool add;
	public bool refresh;

	public int suby;
	public int up;

	void SStart () {

		for(int i=0; i < PunktyWykresu.Count; i++){
			// Without a reset, these updates can only widen the range.
			if(PunktyWykresu[i].Suby <= najmniejszaWartosc){
				najmniejszaWartosc = PunktyWykresu[i].Suby;
			}
			if(PunktyWykresu[i].Suby >= najwiekszaWartosc){
				najwiekszaWartosc = PunktyWykresu[i].Suby;
			}
		}
		// Range between extremes; if every value is equal it counts as 1, so the scale divisions
		// below stay finite.
		SkalaOsiY = najwiekszaWartosc-najmniejszaWartosc;
		if(SkalaOsiY == 0){SkalaOsiY = 1;}
		// Pixels per unit follow this range.
		PunktToPixel = GUI_R[1].y/2/SkalaOsiY;

		// With GUI_R[1].y at 200 and a range of 50, PunktToPixel is 2 px per unit.
		for(int i=0; i < PunktyWykresu.Count; i++){
			if(i==0){
				// If the minimum is negative, the first point moves up by |min| times the scale
				// plus up. For min -5 at the 200/50 scale, y becomes 190 minus up.
				int wsp = najmniejszaWartosc*-1;
				if(najmniejszaWartosc < 0){
					PunktyWykresu[i].Position = new Vector2(0-GUI_R[1].width/SkalaOsiX,GUI_R[1].y-wsp*(GUI_R[1].y/2/SkalaOsiY)- up);	
				}else{
					PunktyWykresu[i].Position = new Vector2(0-GUI_R[1].width/SkalaOsiX,GUI_R[1].y);
				}
				// The first point's rise is its whole value.
				PunktyWykresu[i].SubyPrzyrost = PunktyWykresu[i].Suby;
			}else{
				// Each point starts at the previous start minus the previous rise, because GUI y
				// grows downward.
				PunktyWykresu[i].Position = new Vector2(i*(GUI_R[1].width/SkalaOsiX) - GUI_R[1].width/SkalaOsiX,PunktyWykresu[i-1].Position.y-PunktyWykresu[i-1].triangle.y);
				PunktyWykresu[i].SubyPrzyrost = PunktyWykresu[i].Suby - PunktyWykresu[i-1].Suby;
			}
			PunktyWykresu[i].triangle = new Vector3(GUI_R[1].width/SkalaOsiX, PunktyWykresu[i].SubyPrzyrost*PunktToPixel, Mathf.Sqrt((GUI_R[1].width/SkalaOsiX)*(GUI_R[1].width/SkalaOsiX)+(PunktyWykresu[i].SubyPrzyrost*PunktToPixel)*(PunktyWykresu[i].SubyPrzyrost*PunktToPixel))); 
			float katTanges =  Mathf.Atan2 (PunktyWykresu[i].triangle.y,PunktyWykresu[i].triangle.x);
			// Multiplying by 45/-0.7853982 converts to degrees with the sign flipped, so rising
			// values tilt up on screen.
			PunktyWykresu[i].kat = katTanges*45/(-0.7853982f);
		}
	}

	void Update () {

		// Only Suby is set on the new point, and SStart fills in the rest. Setting refresh makes
		// the block below rerun SStart in this same frame from reset extremes.
		if(add){
			SStart ();

			DataWykres T_PunktyWykresu = new DataWykres();
			T_PunktyWykresu.Suby = suby;
			// At eight points the oldest is removed before the new one is added.
			if(PunktyWykresu.Count < 8){
				PunktyWykresu.Add(T_PunktyWykresu);
			}else{
				PunktyWykresu.RemoveAt(0);
				PunktyWykresu.Add(T_PunktyWykresu);
			}
			SStart ();
			add = false;
			refresh = true;
		}

		if(refresh){
			najmniejszaWartosc = 10000000;
			najwiekszaWartosc = -10000000;
			SStart ();
			refresh = false;
		}
	}

	void OnGUI() {
		GUI_R[0] = GUI.Window (0, GUI_R[0], OnWykres, "Wykres");
	}

	void OnWykres(int windowID) {

		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1], string.Empty+najmniejszaWartosc+"$", GUI_S[1]);

		GUI.backgroundColor = GUI_C[3];
		// Labels read min, min plus range and min plus twice the range. For min 10 and max 60 that
		// is 10$, 60$ and 110$.
		GUI.Box(GUI_R[3], string.Empty+(najmniejszaWartosc+SkalaOsiY)+"$", GUI_S[3]);

		GUI.backgroundColor = GUI_C[4];
		GUI.Box(GUI_R[4], string.Empty+(najmniejszaWartosc+(SkalaOsiY*2))+"$", GUI_S[4]);

		// Point 0 is not drawn as a segment.
		for(int i=1; i < PunktyWykresu.Count; i++){

			Matrix4x4 matrixBufor = GUI.matrix;
			Vector2 pivot = PunktyWykresu[i].Position;
			GUIUtility.RotateAroundPivot (PunktyWykresu[i].kat, pivot);

			GUI.backgroundColor = GUI_C[2];
			GUI.Box(new Rect(PunktyWykresu[i].Position.x,PunktyWykresu[i].Position.y,PunktyWykresu[i].triangle.z,2), string.Empty, GUI_S[2]);

			GUI.matrix = matrixBufor;
		}

	}
}
