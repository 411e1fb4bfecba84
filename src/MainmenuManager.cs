/*
 * Runs the main menu scene. On start it sets a gameplay flag, opens an analytics session, starts a
 * play-button pulse after four seconds, staggers the bat animators and parallax tweens, and checks
 * every second for an ad until one is shown. Each button handler stores its button in btnGO so the
 * shared click animation scales that button. It then plays sound clip 0 and, one second later,
 * opens a link or, for play, fades and loads the selection screen. isAnim and the coroutine name
 * let the play handler end the pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ChartboostSDK;



public class MainmenuManager : MonoBehaviour
{
    public GameObject playBtnGO, moreGameBtnGO, rateUsBtnGO;
    /// <summary>
    /// Shared target of ButtonClickAnimE, which reads it again after its wait, so a second click
    /// within 0.14s moves the shrink step to the newer button.
    /// </summary>
    private GameObject btnGO;
    public GameObject[] bat;
    Fade _fade;
    public GameObject[] parallax;
    bool isAnim = true;

    SoundEffectPlay MSState;
	
	// Use this for initialization
	void Start ()
    {
        MyUtils.SetBool(MyConstants.GAMEPLAY_1, true);
        FlurryAnalyticsCheck.StartFlurry("Halloween ER Emer-" + Application.loadedLevelName);


        // Started by its string name so that StopCoroutine("PopAnimE") in PlayButtonMethod can
        // stop it.
        StartCoroutine("PopAnimE");

        _fade = FindObjectOfType<Fade>();
        callAds();

        Invoke("EnableParallax", 0.3f);


        StartCoroutine(EnableBatAnimation());
        // The button handlers call MSState, so the scene needs an object named SoundEffects
        // holding a SoundEffectPlay.
        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

    }

    IEnumerator EnableBatAnimation()
    {
        yield return new WaitForSeconds(0.15f);
        // Enables bat[2] and then bat[1] 0.15s apart, so bat needs at least three elements; bat[0]
        // is not touched here.
        bat[2].GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(0.15f);
        bat[1].GetComponent<Animator>().enabled = true;
    }

    void EnableParallax()
    {
        for (int i = 0; i < parallax.Length; i++)
        {
            parallax[i].gameObject.GetComponent<TweenPosition>().enabled = true;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {

	}

    public void PlayButtonMethod()
    {
        btnGO = playBtnGO;
        // Ends the pulse loop and stops the pulse that is running.
        isAnim = false;
        StopCoroutine("PopAnimE");
        // Sets the button back to full size in case a pulse had enlarged it.
        playBtnGO.transform.localScale = Vector3.one;
        StartCoroutine(ButtonClickAnimE());
        StartCoroutine(PlayE());
        MSState.audioClipSound(0, 0f);

    }
    public void RateUsButtonMethod()
    {
        btnGO = rateUsBtnGO;
        StartCoroutine(ButtonClickAnimE());
        Invoke("RateUs", 1f);
        MSState.audioClipSound(0, 0f);
    }
    public void MoreGamesButtonMethod()
    {
        btnGO = moreGameBtnGO;
        StartCoroutine(ButtonClickAnimE());
        Invoke("MoreGames", 1f);
        MSState.audioClipSound(0, 0f);
    }


    IEnumerator PopAnimE()
    {
        yield return new WaitForSeconds(4);
        // Each cycle makes two up-and-down pulses followed by a 2s pause, and isAnim is only
        // checked between cycles.
        while (isAnim)
        {
            iTween.ScaleTo(playBtnGO.gameObject, iTween.Hash("scale", new Vector3(1.3f, 1.3f, 1.3f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
            // The 0.13s wait is shorter than the 0.15s tween, so each ScaleTo begins before the
            // previous one ends.
            yield return new WaitForSeconds(0.13f);
            iTween.ScaleTo(playBtnGO.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.13f);
            iTween.ScaleTo(playBtnGO.gameObject, iTween.Hash("scale", new Vector3(1.3f, 1.3f, 1.3f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.13f);
            iTween.ScaleTo(playBtnGO.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2);
        }
    }

    IEnumerator ButtonClickAnimE()
    {
        iTween.ScaleTo(btnGO.gameObject, iTween.Hash("scale", new Vector3(1.3f, 1.3f, 1.3f), "time", 0.15f, "islocal", true));
        yield return new WaitForSeconds(0.14f);
        iTween.ScaleTo(btnGO.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.15f, "islocal", true));
    }
    IEnumerator PlayE()
    {
        // The 1s delay lets the click animation play, giving 2.5s from click to scene load.
        yield return new WaitForSeconds(1f);
        _fade.FadeIn();
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("SelectionScreenNew");
        FlurryAnalyticsCheck.EndSessionFlurry();
    }
    void MoreGames()
    {
        Application.OpenURL(MyConstants.MORE_GAMES_URL);

    }

    void RateUs()
    {
        Application.OpenURL(MyConstants.RATE_APP_URL);
    }
    void callAds()
    {
        // First check runs after 0.1s, then once per second.
        InvokeRepeating("callChartAds", 0.1f, 1f);
    }

    void callChartAds()
    {
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            print("Chart");
            // Stops the polling, so only one interstitial is shown per visit to this scene.
            CancelInvoke("callChartAds");
        }
        else
        {
            // Otherwise asks for one to be cached so that a later poll can show it.
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
    }
    public void PrivacyPolicy()
    {
        Application.OpenURL("http://studio.example/privacy.html");
    }
}
