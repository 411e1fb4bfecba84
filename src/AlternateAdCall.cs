using UnityEngine;
using ChartboostSDK;

/// <summary>
/// The fallback when AdMob or Unity Ads has no ad ready: shows the interstitial of the game's other
/// ad network, Chartboost, when one is ready, and otherwise caches one for next time.
/// </summary>
public static class AlternateAdCall
{
	public static void CallInterstitialAd (string reason)
	{
		Debug.Log ("Alternate interstitial: " + reason);
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
		} else {
			Chartboost.cacheInterstitial (CBLocation.Default);
		}
	}
}
