// Stand-in for the Unity Ads service: supported, ready once initialised; Show "plays" for a short
// stretch of game time and then calls the result callback with Finished. No ad network is reached.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public const float PlaySeconds = 3f;
		static bool initialized;
		static readonly List<(string zone, float time, ShowOptions options)> playing = new List<(string, float, ShowOptions)>();

		public static bool isSupported { get { return true; } }
		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId, bool testMode) { initialized = true; }
		public static bool isReady(string zoneId) { return initialized; }

		public static void Show(string zoneId, ShowOptions options)
		{
			if (!initialized) { options?.resultCallback?.Invoke(ShowResult.Failed); return; }
			playing.Add((zoneId, 0, options));
			Debug.Log("Ad playing: " + zoneId);
		}

		internal static void Reset() { initialized = false; playing.Clear(); }

		internal static void Tick(float dt)
		{
			for (int i = 0; i < playing.Count; i++)
			{
				var p = playing[i];
				playing[i] = (p.zone, p.time + dt, p.options);
				if (p.time + dt < PlaySeconds) continue;
				playing.RemoveAt(i--);
				Debug.Log("Ad finished: " + p.zone);
				p.options?.resultCallback?.Invoke(ShowResult.Finished);
			}
		}
	}
}
