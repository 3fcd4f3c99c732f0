// Stands in for Unity Ads: every placement is ready, and a video shown writes a line and is
// reported as watched to the end. No ad network is reached.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed, Skipped, Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady(string placementId)
		{
			return true;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Video ad shown (" + placementId + ")");
			showOptions.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
