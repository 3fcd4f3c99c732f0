// Stands in for Unity Analytics: an event is written to the console, not sent.
namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName)
		{
			Debug.Log("Analytics event " + customEventName);
		}
	}
}
