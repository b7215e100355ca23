using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Language choice of scene 1: one button per language file. The choice is saved in
/// LanguagesFile_##TT and the menu is loaded. A saved choice skips the screen, unless the menu's
/// Language button sent the player here (WczytanoZ_Menu_data).
/// </summary>
public class WyborJezyka : MonoBehaviour {

	public List<TextAsset> LanguagesFile;

	public List<Rect> GUI_R;
	public List<GUIStyle> GUI_S;

	public float odstep;

	bool skalowano;

	void Update () {
		// skala writes the layout keys during the first half second of this scene.
		if(Time.timeSinceLevelLoad >= 0.5f && PlayerPrefs.HasKey("LanguagesFile_##TT") && PlayerPrefs.GetInt("WczytanoZ_Menu_data") == 0)
			Application.LoadLevel("Menu");
	}

	void OnGUI () {
		if(Time.timeSinceLevelLoad < 0.5f)
			return;

		// The buttons' rect, spacing and font are given at 854x480; the layout keys scale them to the screen once.
		if(!skalowano){
			float w = PlayerPrefs.GetFloat("Screen.w"), h = PlayerPrefs.GetFloat("Screen.h");
			GUI_R[0] = new Rect(GUI_R[0].x*w/854 + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[0].y*h/480 + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[0].width*w/854, GUI_R[0].height*h/480);
			odstep = odstep*h/480;
			GUI_S[0].fontSize = (int)(GUI_S[0].fontSize * Mathf.Sqrt(w*w + h*h)/979.6509f);
			skalowano = true;
		}

		for(int i = 0; i < LanguagesFile.Count; i++){
			if(GUI.Button(new Rect(GUI_R[0].x, GUI_R[0].y + i*odstep, GUI_R[0].width, GUI_R[0].height), LanguagesFile[i].name, GUI_S[0])){
				PlayerPrefs.SetInt("LanguagesFile_##TT", i);
				PlayerPrefs.SetInt("WczytanoZ_Menu_data", 0);
				Application.LoadLevel("Menu");
			}
		}
	}
}
