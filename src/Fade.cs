/*
 * Fades a full-screen UI Image from opaque to clear when the scene starts, then disables it so it
 * no longer covers the screen. The same Image can later be faded in, faded out, or faded in and
 * back out for transitions. Each fade runs through Graphic.CrossFadeAlpha with ignoreTimeScale set
 * to true, so fades use unscaled time, while the waits in the coroutines use scaled time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Fade : MonoBehaviour {
	private Image imgOfFade;

	// Use this for initialization
	void Start () {
		imgOfFade = GetComponent<Image> ();
		// In loaded level 2 the reveal starts one second late; in every other level it starts at
		// once.
		if(Application.loadedLevel == 2)
			Invoke ("ScreenLoad",1f);
		else
			ScreenLoad ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ScreenLoad()
	{
		imgOfFade.CrossFadeAlpha (0f, 1f, true);
		// The fade and the coroutine both take 1 second, so the Image is disabled as it reaches
		// alpha 0.
		StartCoroutine(DisableFadeImage());
	}

	IEnumerator DisableFadeImage()
	{
		yield return new WaitForSeconds (1f);
		imgOfFade.enabled = false;
	}

	public void FadeIn()
	{
		imgOfFade.enabled = true;
		// A zero-duration cross-fade snaps alpha to 0 first, so the 1-second fade always starts
		// from fully clear.
		imgOfFade.CrossFadeAlpha (0f, 0f, true);
		imgOfFade.CrossFadeAlpha (1f, 1f, true);
	}

	public void FadeOut()
	{
		imgOfFade.CrossFadeAlpha (1f, 0f, true);
		imgOfFade.CrossFadeAlpha (0f, 1f, true);
	}

	public void FadeInFadeOut()
	{
		imgOfFade.enabled = true;
		StartCoroutine (FadeInThenFadeOutAnimE());
	}
	/// <summary>
	/// Timeline: opaque by 1s, held until 1.2s, then 1s back to clear, then the Image is disabled
	/// at about 2.2s.
	/// </summary>
	IEnumerator FadeInThenFadeOutAnimE()
	{
		imgOfFade.CrossFadeAlpha (0f, 0f, true);
		imgOfFade.CrossFadeAlpha (1f, 1f, true);

		yield return new WaitForSeconds (1.2f);
		imgOfFade.CrossFadeAlpha (0f, 1f, true);
		yield return new WaitForSeconds (1f);
		imgOfFade.enabled = false;
	}
}
