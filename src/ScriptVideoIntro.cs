/*
 * Forces full-screen mode and loads scene 1 as soon as it starts; Update does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScriptVideoIntro : MonoBehaviour
{
	public	List<Rect> GUI_R;
	public	List<GUIStyle> GUI_S;
	public	List<Color> GUI_C;

	public AudioSource AS;

	public bool Play = false;
	public bool Pause = false;
	public bool Stop = false;

	public List<Object> Pictures;
	public float FPS = 1/50;

	public int IdPicture = 0;
	public float timeNext = 0;

	public bool Raz = false;

	void Start () {
		Screen.fullScreen = true;
		Application.LoadLevel (1);
	}
	
	void Update () {
	}
	
}
