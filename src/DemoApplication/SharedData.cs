using UnityEngine;

namespace DemoApplication
{
    /// <summary>
    /// Holds coinsCount as a static, so it is shared by every scene.
    /// </summary>
    public class SharedData : MonoBehaviour {
		// zmiena otrzymania monet (na ADS)
		public static int coinsCount=0;

	}
}
