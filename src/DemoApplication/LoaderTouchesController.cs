using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace DemoApplication {
	/// <summary>
	/// Offers a rewarded advert button once the countdown in time reaches zero and an advert is
	/// ready.
	/// </summary>
	public class LoaderTouchesController  : MonoBehaviour {

		public List<Rect> gui_r;

		public GUIStyle style;
		
		private SpriteRenderer getMoreCoinsRenderer;
		private SpriteRenderer[] objects;

		private GUIText coinsCounter;
		private bool adsShowing = false;
		public bool isAds = false;

		public Rect wartosc;
		public Rect wynik;

		public float time;
		
		void Start () {

			Advertisement.Initialize ("YOUR_GAME_ID", false);
		}
		
		void Update () {
			time -= 1*Time.deltaTime;

			// Time is clamped at zero so it does not keep falling; the button stays hidden while
			// time is above zero, while an advert plays, and while the shown zone is not ready.
			if(time <= 0){
				isAds = !adsShowing && Advertisement.isReady ("rewardedVideoZone");
				time = 0;
			}else{
				isAds = false;
			}
		}
 
		void OnGUI() {
			if (isAds == true && GUI.Button(gui_r[0], string.Empty, style)){
				adsShowing = true;
				Advertisement.Show ("rewardedVideoZone", new ShowOptions {
					pause = true,
					resultCallback = result => {
						adsShowing = false;
						
						if(result == ShowResult.Finished){
					}
					if(result == ShowResult.Failed){
						
					}
					if(result == ShowResult.Skipped){
						
					}
					}
					
				} );
			}
		}
	}
}
