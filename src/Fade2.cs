/*
 * Hides a full-screen SpriteRenderer shortly after the scene starts and can turn it back on for
 * transitions. Start schedules ScreenLoad, which starts a repeating alpha step through SpriteFade
 * and a coroutine that disables the renderer two seconds later. The fields time and alpha hold the
 * state for FadeSpriteStart between its repeated calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Fade2 : MonoBehaviour {
    private SpriteRenderer imgOfFade;

    float time;
    float alpha;
    // Use this for initialization
    void Start () {
        imgOfFade = GetComponent<SpriteRenderer>();

		// Loaded level 1 hides the sprite after 1 second; every other level waits 3 seconds.
		if (Application.loadedLevel == 1)
            Invoke ("ScreenLoad", 1f);
        else
            Invoke ("ScreenLoad", 3f);
    }
	
	// Update is called once per frame
	void Update () {
    }

    public void ScreenLoad()
    {
        // Because alpha starts at 0, the first FadeSpriteStart tick takes the else branch and
        // cancels itself without changing the colour.
        SpriteFade(2, 0F);

        StartCoroutine(DisableFadeImage());
    }


    public IEnumerator DisableFadeImage()
    {
        yield return new WaitForSeconds (2f);
        imgOfFade.enabled = false;
    }

	public void FadeIn()
	{
        imgOfFade.enabled = true;
	}

	public void FadeOut()
    {
    }

	public void FadeInFadeOut()
	{
        imgOfFade.enabled = true;
        StartCoroutine (FadeInThenFadeOutAnimE());
	}
	IEnumerator FadeInThenFadeOutAnimE()
	{
        yield return new WaitForSeconds(1.2f);
	}

    /// <summary>
    /// Stores the start alpha and, after a delay of time seconds, calls FadeSpriteStart every
    /// 0.05s.
    /// </summary>
    public void SpriteFade(float time, float alpha)
    {
        this.time = time;
        this.alpha = alpha;

        InvokeRepeating("FadeSpriteStart", time, 0.05f);
    }

    public void FadeSpriteStart()
    {
        // Each tick lowers alpha by 0.05, so a start of 1 reaches 0 after about 20 ticks, about
        // one second. Setting the colour also resets RGB to white.
        if (alpha > 0)
        {
            alpha -= 0.05f;
            imgOfFade.color = new Color(1f, 1f, 1f, alpha);
        }
        else
        {
            alpha = 0;
            CancelInvoke("FadeSpriteStart");
        }
    }
}
