using UnityEngine;

/// <summary>
/// Analytics of the screens: StartFlurry opens the event of a screen and EndSessionFlurry ends it.
/// No analytics service can be reached, so both are written to the log.
/// </summary>
public static class FlurryAnalyticsCheck
{
	/// <summary>The event opened last, or null when none is open.</summary>
	public static string openEvent;

	public static void StartFlurry (string eventName)
	{
		openEvent = eventName;
		Debug.Log ("Analytics: start " + eventName);
	}

	public static void EndSessionFlurry ()
	{
		Debug.Log ("Analytics: end " + openEvent);
		openEvent = null;
	}
}
