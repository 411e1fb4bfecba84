/*
 * Shows the end-of-level results: the completion or good-job popup, the stars earned and a pulsing
 * home button, with ads shown along the way. Popups open with one pattern: the backdrop is
 * enabled, a TweenScale runs to 1.2 and is destroyed, then a new one runs to 1. The good-job path
 * records mini-game completion for the current scene, asks the ads controller for an ad, reveals
 * stars one by one and ends in a repeating pulse of the home button. Unity Ads is initialized in
 * Awake, before Start looks up the sound player and ads controller.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class RewardScript : MonoBehaviour {
	private SoundEffectPlay MSState;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	[SerializeField]
	private string gameID = "YOUR_GAME_ID";
	private AdsController _adsController;

	float tempLevel;
	float tempFillAmount1;
	float tempFillAmount2;
	float tempFillAmount3;
	float tempPercent1;
	float tempPercent2;
	float tempPercent3;
	public GameObject FadeObject;
	public GameObject homeBtn;
	
	// Use this for initialization
	void Start () 
	{
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
		_adsController = FindObjectOfType<AdsController>();
	}

	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Awake runs before Start, so the ad service is initialized before any popup here can call
	/// ShowAd; the second argument turns test mode off.
	/// </summary>
	void Awake()
	{
		Advertisement.Initialize (gameID, false);
	}

	/// <summary>
	/// Shows an ad only if one has finished loading; otherwise the call does nothing and is not
	/// retried.
	/// </summary>
	public void ShowAd(string zone = "")
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
		}
	}

	public void FinalPopup()
	{
		StartCoroutine ("CompletePopup");
	}
	IEnumerator CompletePopup()
	{
		yield return new WaitForSeconds(0.1f);

		Debug.Log ("Complete");

		// The animation is started, not awaited, so ShowAd runs at once while the popup is still
		// in its own 0.2 s delay.
		StartCoroutine("CompletePopupAnimation", GameObject.Find ("LevelCompletePopup").gameObject);
		ShowAd ();
	}

	/// <summary>
	/// Plays sound clip 9 and turns on the backdrop before the 1.2-then-1 pop.
	/// </summary>
	IEnumerator CompletePopupAnimation(GameObject image)
	{
		yield return new WaitForSeconds (0.2f);	
		MSState.audioClipSound(9);
		
		GameObject.Find ("TransBg").GetComponent<Image> ().enabled = true;
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1f, 1f, 1f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());
	}

	/// <summary>
	/// Reveals stars on a timer: star 1 at 0.3 s, star 2 at 0.8 s, star 3 at 1.3 s, each turning on
	/// its first child's emitter. Emitters starParticle1 to 3 are switched off at 1.3, 1.8 and 2.3
	/// s whatever the count. For 2 stars, stars 1 and 2 appear and star 3 stays hidden. Any count
	/// up to 3, zero included, shows star 1; a count above 3 shows none.
	/// </summary>
	IEnumerator StarsAnimation(int stars)
	{				
		yield return new WaitForSeconds (0.3f);

		if (stars <= 3) {			
			star1.GetComponent<Image> ().enabled = true;
			star1.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		if (stars > 1 && stars <= 3) {			
			star2.GetComponent<Image> ().enabled = true;
			star2.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		GameObject.Find ("starParticle1").GetComponent<ParticleEmitter> ().emit = false;
		
		if (stars == 3) {			
			star3.GetComponent<Image>().enabled = true;
			star3.transform.GetChild(0).GetComponent<ParticleEmitter> ().emit = true;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		GameObject.Find ("starParticle2").GetComponent<ParticleEmitter> ().emit = false;
		
		yield return new WaitForSeconds (0.5f);
		
		GameObject.Find ("starParticle3").GetComponent<ParticleEmitter> ().emit = false;
	

		// The home button starts pulsing only after the whole star sequence, about 2.3 s in.
		StartCoroutine(PopAnimE());
		
	}

	/// <summary>
	/// Resets shared static state, switches the background music back to the menu track, loads the
	/// selection scene and closes the analytics session.
	/// </summary>
	public void DoneButton()
	{
		StaticVariables.ResetVariables ();
		GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().clip = Resources.Load("mainmenu_music") as AudioClip;
		GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
		

		Application.LoadLevel ("SelectionScreenNew");
		FlurryAnalyticsCheck.EndSessionFlurry ();
	}

	/// <summary>
	/// Opens a popup with a 0.5 s delay, the backdrop and the 1.2-then-1 pop. Only a popup named
	/// GoodJobPopup goes on to the reward steps.
	/// </summary>
	IEnumerator ScenePopup(GameObject image)
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("TransBg").GetComponent<Image>().enabled = true;

		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1f, 1f, 1f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());

		if (image.name == "GoodJobPopup")
		{	
			MSState.audioClipSound(9);
			
			GameObject.Find ("goodJobParticle1").GetComponent<ParticleEmitter>().emit = true;
			GameObject.Find ("goodJobParticle2").GetComponent<ParticleEmitter>().emit = true;

			// Marks the mini game that matches the current scene as done; for example, GamePlay3
			// sets MINI_GAME_3. Any other scene name writes no flag.
			if (Application.loadedLevelName == "GamePlay1") {
				MyUtils.SetBool (MyConstants.MINI_GAME_1, true);
			} else if (Application.loadedLevelName == "GamePlay2") {
				MyUtils.SetBool (MyConstants.MINI_GAME_2, true);
			} else if (Application.loadedLevelName == "GamePlay3") {
				MyUtils.SetBool (MyConstants.MINI_GAME_3, true);
			} else if (Application.loadedLevelName == "GamePlay4") {
				MyUtils.SetBool (MyConstants.MINI_GAME_4, true);
			} else if (Application.loadedLevelName == "GamePlay5") {
				MyUtils.SetBool (MyConstants.MINI_GAME_5, true);
			} 
			_adsController.SHOW_UNITY();

			yield return new WaitForSeconds (0.2f);
			
			// Started by name so the count can be passed as its single argument; starCount is read
			// at this moment.
			StartCoroutine("StarsAnimation", StaticVariables.starCount);
		}
	}

	/// <summary>
	/// Swells the popup to 1.2, then shrinks it to 0 from a fixed 1.2 rather than its current
	/// scale. Both good-job emitters are stopped once the shrink has had its 0.1 s.
	/// </summary>
	IEnumerator GoodJobPopupScaleOut(GameObject image)
	{
		yield return new WaitForSeconds (0.2f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().to = new Vector3(0f, 0f, 0f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		

		GameObject.Find ("goodJobParticle1").GetComponent<ParticleEmitter>().emit = false;
		GameObject.Find ("goodJobParticle2").GetComponent<ParticleEmitter>().emit = false;

		Destroy (image.GetComponent<TweenScale> ());				
	}


	/// <summary>
	/// Pulses the home button twice, then rests. Each step is a 0.15 s linear iTween in local
	/// scale, and the next step starts after 0.13 s, so one cycle takes 3 × 0.13 + 2 = 2.39 s. The
	/// loop ends only when the coroutine is stopped or its object is destroyed or deactivated.
	/// </summary>
	IEnumerator PopAnimE()
	{
		// Replaces any value assigned to the public field with the object named home.
		homeBtn = GameObject.Find ("home").gameObject;
		yield return new WaitForSeconds (1f);
		
		while (true) {
			iTween.ScaleTo (homeBtn.gameObject, iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 1.3f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));                
			yield return new WaitForSeconds (0.13f);

			iTween.ScaleTo (homeBtn.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));                
			yield return new WaitForSeconds (0.13f);

			iTween.ScaleTo (homeBtn.gameObject, iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 1.3f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));                
			yield return new WaitForSeconds (0.13f);

			iTween.ScaleTo (homeBtn.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));                
			yield return new WaitForSeconds (2f);
		}
	}
}
