/*
 * Shows a waiting message, then moves to the next scene. If the video zone becomes ready, its
 * advert plays once, and any result (finished, failed or skipped) loads the next scene. If no
 * advert is ready within 10 seconds, the timer loads the next scene instead. Text comes from the
 * Languages object found in Start, and the font scales with the screen diagonal.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace DemoApplication {
	public class ADS : MonoBehaviour {

		public List<Rect> GUI_R; 
		public List<Rect> GUI_RS;

		public List<GUIStyle> GUI_S;
		public List<int> GUI_S_Size;

		public List<Vector2> GUI_SA; 
		public List<Color> GUI_C; 

		public Rect wartosc;
		public Rect wynik;

		public float Pitagoras;
		public float textScale;

		private SpriteRenderer getMoreCoinsRenderer;
		private SpriteRenderer[] objects;

		private GUIText coinsCounter;
		private bool adsShowing = false;
		public bool isAds = false;

		public float time = 0;

		public bool TextAds = false;

		private GameObject LG;
		private Languages LG_Script;

		void Awake () {
			if (Advertisement.isSupported) { 
				Advertisement.allowPrecache = true;
				Advertisement.Initialize ("YOUR_GAME_ID", false);
			}else{
				Debug.Log ("Platform not supported");
			}
		}
		void Start () {
			LG = GameObject.Find ("Languages");
			LG_Script = LG.GetComponent<Languages>();

			// The message box covers the whole screen.
			GUI_R[0] = new Rect(0, 0, Screen.width, Screen.height);

			Pitagoras = Mathf.Sqrt ((Screen.width*Screen.width)+(Screen.height*Screen.height));
			// Font size is proportional to the diagonal, at 36 for 979.6509 px. For 1920x1080 the
			// diagonal is about 2202.9, giving 80.95, which the cast below truncates to 80.
			textScale = 36f * Pitagoras / 979.6509f;

			GUI_S[0].fontSize = (int)textScale;
		}
		
		void Update () {
			// The clock stops once an advert is ready, so the 10-second fallback counts only the
			// waiting time.
			if(isAds == false){
				time += 1*Time.deltaTime;
			}

			if (Advertisement.isReady ("defaultVideoAndPictureZone")){
				isAds = true;
			}

			if(time >= 10){
				Application.LoadLevel (Application.loadedLevel+1);
			}
		}
		
		void OnGUI() {
			if(TextAds != true){
				// Needs at least three entries in Languages.TextString; entry 0 replaces entries 1
				// and 2 once the advert has started.
				GUI.Box(GUI_R[0], LG_Script.TextString[1]+"\n"+LG_Script.TextString[2], GUI_S[0]);
			}else{
				GUI.Box(GUI_R[0], LG_Script.TextString[0], GUI_S[0]);
			}

			// adsShowing makes Show run once even though OnGUI runs several times per frame.
			if(isAds == true && adsShowing == false){
				Advertisement.Show ("defaultVideoAndPictureZone", new ShowOptions {
					pause = true,
					resultCallback = result => {
						if(result == ShowResult.Finished){
							Application.LoadLevel (Application.loadedLevel+1);
						}
						if(result == ShowResult.Failed){
							Application.LoadLevel (Application.loadedLevel+1);
						}
						if(result == ShowResult.Skipped){
							Application.LoadLevel (Application.loadedLevel+1);
						}
					}
				});
				TextAds = true;
				adsShowing = true;
			}
		}
	}
}
