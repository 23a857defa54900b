// Stand-in for the Unity Ads service: it plays no ad and reports every ad as finished at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId)
		{
			Debug.Log ("Ads initialized for " + gameId);
			isInitialized = true;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Debug.Log ("Ad " + placementId + " finished");
			if (options != null && options.resultCallback != null) options.resultCallback (ShowResult.Finished);
		}
	}
}
