/*
 * Shows interstitial ads from Unity Ads or AdMob, calling
 * AlternateAdCall.CallInterstitialAd("AdFail") when the chosen network has nothing ready. Start
 * requests the first AdMob interstitial, and each successful show requests the next, so one is
 * usually loading before the following call. The object survives scene loads, so one controller
 * serves the whole game.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdsController : MonoBehaviour
{
	static InterstitialAd interstitial;
	private string gameID = "YOUR_UNITY_ADS_GAME_ID";
	void Start()
	{		
		RequestInterstitial();
		 Advertisement.Initialize(gameID, false);
	}
	void Update()
	{
	}
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	#region unity interstitial
	public void ShowAd(string zone = "")
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
	#endregion

	#region admob interstitial
	public void RequestInterstitial()
	{
		print("ReqAdmob");
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public void ShowInterstitial()
	{
		// This needs RequestInterstitial to have run first, which Start does; before then
		// interstitial is still null.
		if (interstitial.IsLoaded())
		{
			print("evtavio123");
			interstitial.Show();
			RequestInterstitial();
		}
		else
		{
			print("evtavio");
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
	#endregion

	#region Callers

	public void SHOW_UNITY()
	{
		ShowAd();
	}
	public void SHOW_ADMOB_INTERSTITIAL()
	{
		ShowInterstitial();
	}
	
	#endregion
}
