/*
 * Plays the splash-screen intro as a chain of coroutines: Start launches this object's slide,
 * which then starts the nurse sequence, which staggers the rate-button and more-button slides, and
 * the more-button routine finally pulses the play button. Each slide is made of two TweenPosition
 * components added at run time: a 0.2 s main leg and a 0.08 s settle leg. Each one is destroyed
 * after its wait so the next can be added fresh. The tween field is reused by the slide of this
 * object and by the more-button routine, which run one after the other, while tween1 serves the
 * rate button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class SplashUIAnimationScript : MonoBehaviour
{
	TweenPosition tween;
	TweenPosition tween1;
	public GameObject playButton;
	public GameObject rateButton;
	public GameObject moreButton;
	public GameObject nurse;
	/// <summary>
	/// Sound player found by name in Start; every sound call in this script goes through it.
	/// </summary>
	SoundEffectPlay MSState;

	// Use this for initialization
	void Start ()
	{

		StartCoroutine (AmbulanceAnimation ());
		// The lookup can follow StartCoroutine because the coroutine's first step waits one second
		// before it calls MSState.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	IEnumerator AmbulanceAnimation ()
	{
		yield return new WaitForSeconds (1f);
		MSState.audioClipSound (22, 0);
		// Main leg: from the current local position to (6, -216) over 0.2 s; the 0.21 s wait lets
		// it finish before it is removed.
		tween = gameObject.AddComponent<TweenPosition> ();
		tween.from = gameObject.transform.localPosition;
		tween.to = new Vector3 (6f, -216f, 0);
		tween.enabled = true;
		tween.duration = 0.2f;
		yield return new WaitForSeconds (0.21f);
		Destroy (tween);
		// Destroy takes effect at the end of the frame, so this short gap lets the old component
		// go before a new one is added.
		yield return new WaitForSeconds (0.01f);
		// Settle leg from wherever the main leg stopped back to x -15, a 21-unit step from x 6.
		tween = gameObject.AddComponent<TweenPosition> ();
		tween.from = gameObject.transform.localPosition;
		tween.to = new Vector3 (-15f, -216f, 0f);
		tween.enabled = true;
		tween.duration = 0.08f;
		yield return new WaitForSeconds (0.08f);
		Destroy (tween);
		StartCoroutine (EnableNurseAnimation ());

	}
	/// <summary>
	/// Timeline from the start of this routine: the nurse image appears at 0 s, its tweens start at
	/// 0.2 s, the rate button at 0.5 s, the more button at 0.7 s and the Animator at 1.9 s.
	/// </summary>
	IEnumerator EnableNurseAnimation ()
	{
		MSState.audioClipSound (22, 0);
		nurse.GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		// Enables tween components that must already sit on the nurse object; nothing here sets
		// their values.
		nurse.GetComponent<TweenPosition> ().enabled = true;
		nurse.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		StartCoroutine (RateButtonAnimation (rateButton));
		yield return new WaitForSeconds (0.2f);
		StartCoroutine (MoreButtonAnimation (moreButton));
		yield return new WaitForSeconds (1.2f);
		nurse.GetComponent<Animator> ().enabled = true;


	}
	/// <summary>
	/// Same two-leg pattern as the first slide, applied to the nurse: toward (232, -239), then
	/// settling to x 217.
	/// </summary>
	IEnumerator EnableTweenPosNurse ()
	{
		TweenPosition tween = nurse.AddComponent<TweenPosition> ();
		tween.from = nurse.transform.localPosition;
		tween.to = new Vector3 (232f, -239f, 0);
		tween.enabled = true;
		tween.duration = 0.2f;
		yield return new WaitForSeconds (0.21f);
		Destroy (tween);
		yield return new WaitForSeconds (0.01f);
		tween = nurse.AddComponent<TweenPosition> ();
		tween.from = new Vector3 (nurse.transform.localPosition.x, nurse.transform.localPosition.y, 0);
		tween.to = new Vector3 (217f, -239f, 0f);
		tween.enabled = true;
		tween.duration = 0.08f;
		yield return new WaitForSeconds (0.01f);
		Destroy (tween1);
	}
	/// <summary>
	/// Rises 300 units above its start, then drops to y -468 with x unchanged; for example, a start
	/// of y -500 goes to -200 and then to -468.
	/// </summary>
	IEnumerator RateButtonAnimation (GameObject image)
	{
		tween1 = image.AddComponent<TweenPosition> ();
		tween1.from = image.transform.localPosition;
		tween1.to = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y + 300f, 0);
		tween1.enabled = true;
		tween1.duration = 0.2f;
		MSState.audioClipSound (22, 0);
		yield return new WaitForSeconds (0.21f);
		Destroy (tween1);
		yield return new WaitForSeconds (0.01f);
		tween1 = image.AddComponent<TweenPosition> ();
		// The settle leg starts from the current position with z forced to 0.
		tween1.from = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y, 0);
		tween1.to = new Vector3 (image.transform.localPosition.x, -468f, 0f);
		tween1.enabled = true;
		tween1.duration = 0.08f;
		yield return new WaitForSeconds (0.08f);
		Destroy (tween1);
	}
	IEnumerator MoreButtonAnimation (GameObject image)
	{
		tween = image.AddComponent<TweenPosition> ();
		tween.from = image.transform.localPosition;
		tween.to = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y + 300f, 0);
		tween.enabled = true;
		tween.duration = 0.2f;
		MSState.audioClipSound (22, 0);
		yield return new WaitForSeconds (0.21f);
		Destroy (tween);
		yield return new WaitForSeconds (0.01f);
		tween = image.AddComponent<TweenPosition> ();
		tween.from = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y, 0);
		tween.to = new Vector3 (image.transform.localPosition.x, -468f, 0f);
		tween.enabled = true;
		tween.duration = 0.08f;
		yield return new WaitForSeconds (0.08f);
		Destroy (tween);
		// The play button must already carry a TweenScale; it runs for 1 s and is then removed,
		// leaving whatever scale it reached.
		playButton.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (1f);
		Destroy (playButton.GetComponent<TweenScale> ());
	}	
	
}
