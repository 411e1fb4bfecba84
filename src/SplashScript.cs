/*
 * Runs the splash/menu screen. Start launches a timed coroutine chain that slides in and animates
 * named scene objects, starts repeating pulse effects, and begins polling Chartboost for an
 * interstitial ad. Every object is looked up with GameObject.Find by name at the moment it is
 * used, so each named object must exist and be active then. Play sends the wooden boards away, and
 * after one second LoadScene re-activates the fade object and runs its EasyTween. More and Rate
 * play a sound through SoundEffectPlay, then open a URL.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ChartboostSDK;

public class SplashScript : MonoBehaviour {
    public GameObject FadeObject;

	private SoundEffectPlay MSState;

    // Use this for initialization
    void Start()
    {
        // The coroutine runs only until its first 1.5s wait here, so the lines below still run
        // within this Start call.
        StartCoroutine("StartAnimations");

		// MSState is used only by MoreClicked and RateUsClicked, so the "SoundEffects" object must
		// be active when Start runs.
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>(); 
        // LoadScene makes this same call again after re-activating FadeObject.
        FadeObject.GetComponent<EasyTween>().OpenCloseObjectAnimation();

        callAds();
    }
	
	// Update is called once per frame
	void Update () {
    }

    /// <summary>
    /// Waits add up: logo1 and case at 1.5s, logo2 at 2.0s, background and pulses at 2.5s, buttons
    /// at 3.5s, play scale at 4.0s, play pulse setup at 4.1s.
    /// </summary>
    IEnumerator StartAnimations()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("logo1").GetComponent<TweenPosition>().enabled = true;
        // PlayQueued starts the clip only after clips already playing on that Animation finish.
        GameObject.Find("case").GetComponent<Animation>().PlayQueued("AnimationCaseLogo");

        yield return new WaitForSeconds(.5f);
        GameObject.Find("logo2").GetComponent<Animation>().PlayQueued("AnimationLogoCrazy");

        yield return new WaitForSeconds(.5f);
        // Started, not yielded, so the background sequence runs alongside the rest of this
        // timeline.
        StartCoroutine("GreenBgAndOtherAnimations");
        // The case pulses every 5s and the logo every 3s, each first firing 0.2s after this line.
        InvokeRepeating("CaseAnimationPipngPongStart", .2f, 5);
        InvokeRepeating("CrazyLogoAnimationPipngPongStart", .2f, 3);

        yield return new WaitForSeconds(1);
        GameObject.Find("moreButton").GetComponent<TweenPosition>().enabled = true;
        GameObject.Find("rateButton").GetComponent<TweenPosition>().enabled = true;

        yield return new WaitForSeconds(.5f);
        GameObject.Find("playBg").GetComponent<TweenScale>().enabled = true;

        yield return new WaitForSeconds(.1f);
        // The scene's TweenScale is removed because PlayScalingPingPong adds its own tween on each
        // pulse, and GetComponent would otherwise find this one. Destroy takes effect at the end
        // of the frame, well before the first pulse 0.2s later.
        Destroy(GameObject.Find("playBg").GetComponent<TweenScale>());
        InvokeRepeating("PlayScalingPingPongStart", .2f, 2);
    }

    /// <summary>
    /// Each piece slides in over 0.1s past its rest spot and then steps 0.1s back. Examples: the
    /// car goes -737 to -79, then back to -146; the lady goes 729 to 106, then to 158.
    /// </summary>
    IEnumerator GreenBgAndOtherAnimations()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("ground").GetComponent<TweenPosition>().enabled = true;

        //****************************************Car sliding start******************************************
        yield return new WaitForSeconds(.15f);
        //First
        GameObject.Find("car").AddComponent<TweenPosition>();
        // Assigning a Vector2 to a position gives z = 0.
        GameObject.Find("car").GetComponent<TweenPosition>().from = new Vector2(-737, -95);
        GameObject.Find("car").GetComponent<TweenPosition>().to = new Vector2(-79, -95);
        GameObject.Find("car").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("car").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(.1f);
        // The 0.01s wait after this lets the deferred Destroy finish, so GetComponent after the
        // next AddComponent returns the new tween, not this one.
        Destroy(GameObject.Find("car").GetComponent<TweenPosition>());

        yield return new WaitForSeconds(.01f);
        //Second
        GameObject.Find("car").AddComponent<TweenPosition>();
        GameObject.Find("car").GetComponent<TweenPosition>().from = new Vector2(-79, -95);
        GameObject.Find("car").GetComponent<TweenPosition>().to = new Vector2(-146, -95);
        GameObject.Find("car").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("car").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(.1f);
        Destroy(GameObject.Find("car").GetComponent<TweenPosition>());
        //****************************************Car sliding end******************************************

        yield return new WaitForSeconds(.2f);
        //******************************************Lady sliding start******************************************
        //First
        GameObject.Find("lady").AddComponent<TweenPosition>();
        GameObject.Find("lady").GetComponent<TweenPosition>().from = new Vector2(729, -166);
        GameObject.Find("lady").GetComponent<TweenPosition>().to = new Vector2(106, -166);
        GameObject.Find("lady").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("lady").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(.1f);
        Destroy(GameObject.Find("lady").GetComponent<TweenPosition>());

        yield return new WaitForSeconds(.01f);
        //Second
        GameObject.Find("lady").AddComponent<TweenPosition>();
        GameObject.Find("lady").GetComponent<TweenPosition>().from = new Vector2(106, -166);
        GameObject.Find("lady").GetComponent<TweenPosition>().to = new Vector2(158, -166);
        GameObject.Find("lady").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("lady").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(.1f);
        Destroy(GameObject.Find("lady").GetComponent<TweenPosition>());
        //******************************************Lady sliding end******************************************

        yield return new WaitForSeconds(.2f);
        //******************************************Wooden sliding start******************************************
        //First
        GameObject.Find("wooden 3").AddComponent<TweenPosition>();
        // Both boards move in the same 0.1s step, and both tweens are removed together.
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().from = new Vector2(-604, 227);
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().to = new Vector2(-168, 227);
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().enabled = true;

        GameObject.Find("wooden 2").AddComponent<TweenPosition>();
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().from = new Vector2(591, 171);
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().to = new Vector2(89, 171);
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(.1f);
        Destroy(GameObject.Find("wooden 3").GetComponent<TweenPosition>());
        Destroy(GameObject.Find("wooden 2").GetComponent<TweenPosition>());

        yield return new WaitForSeconds(.01f);
        //Second
        GameObject.Find("wooden 3").AddComponent<TweenPosition>();
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().from = new Vector2(-168, 227);
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().to = new Vector2(-204, 227);
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().enabled = true;

        GameObject.Find("wooden 2").AddComponent<TweenPosition>();
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().from = new Vector2(89, 171);
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().to = new Vector2(141, 171);
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().duration = .1f;
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(.1f);
        Destroy(GameObject.Find("wooden 3").GetComponent<TweenPosition>());
        Destroy(GameObject.Find("wooden 2").GetComponent<TweenPosition>());

        yield return new WaitForSeconds(.1f);
        //******************************************Wooden sliding end******************************************

        //******************************************Bounce start******************************************
        GameObject.Find("ground").GetComponent<Animation>().PlayQueued("AnimationGround");
        GameObject.Find("lady").GetComponent<Animation>().PlayQueued("AnimationLady");
        GameObject.Find("wooden 3").GetComponent<Animation>().PlayQueued("AnimationWood3");
        GameObject.Find("wooden 2").GetComponent<Animation>().PlayQueued("AnimationWood2");
        //******************************************Bounce end******************************************
    }

    /// <summary>
    /// Called by InvokeRepeating; it finds the object anew on each tick, then starts the coroutine
    /// by name with it as the argument.
    /// </summary>
    public void CaseAnimationPipngPongStart()
    {
        StartCoroutine("CaseAnimationPipngPong", GameObject.Find("case").gameObject);
    }
    public void CrazyLogoAnimationPipngPongStart()
    {
        StartCoroutine("CrazyLogoAnimationPipngPong", GameObject.Find("logo2").gameObject);
    }
    public void PlayScalingPingPongStart()
    {
        StartCoroutine("PlayScalingPingPong", GameObject.Find("playBg").gameObject);
    }

    /// <summary>
    /// Uses the TweenScale already on the case object, enabling it for about 0.4s on each pulse.
    /// </summary>
    IEnumerator CaseAnimationPipngPong(GameObject image)
    {
        yield return new WaitForSeconds(.01f);
        image.GetComponent<TweenScale>().enabled = true;

        yield return new WaitForSeconds(.4f);
        image.GetComponent<TweenScale>().enabled = false;
    }
    /// <summary>
    /// Same pattern as the case pulse, using the logo's existing TweenRotation.
    /// </summary>
    IEnumerator CrazyLogoAnimationPipngPong(GameObject image)
    {
        yield return new WaitForSeconds(.01f);
        image.GetComponent<TweenRotation>().enabled = true;

        yield return new WaitForSeconds(.4f);
        image.GetComponent<TweenRotation>().enabled = false;
    }
    /// <summary>
    /// With a 0.1s PingPong tween left enabled for 0.4s, each pulse grows and shrinks the button
    /// about twice. The tween is then removed, so the next pulse 2s later adds a fresh one.
    /// </summary>
    IEnumerator PlayScalingPingPong(GameObject image)
    {
        yield return new WaitForSeconds(.01f);
        image.AddComponent<TweenScale>();
        image.GetComponent<TweenScale>().from = new Vector2(1, 1);
        image.GetComponent<TweenScale>().to = new Vector2(1.1f, 1.1f);
        image.GetComponent<TweenScale>().duration = .1f;
        image.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
        image.GetComponent<TweenScale>().enabled = true;

        yield return new WaitForSeconds(.4f);
        image.GetComponent<TweenScale>().enabled = false;
        Destroy(image.GetComponent<TweenScale>());
    }

    // Load new scene
    public void LoadScene()
    {
        // FadeObject must be re-activated before its EasyTween runs.
        FadeObject.SetActive(true);
        FadeObject.GetComponent<EasyTween>().OpenCloseObjectAnimation();
    }

    public void ChangeScene()
    {
        // Loads by name, so "SelectionScreenNew" must be in the build's scene list.
        Application.LoadLevel("SelectionScreenNew");
    }

    public void PlayClicked()
    {
        // Both buttons are disabled so a second tap cannot restart the exit sequence.
        GameObject.Find("playBg").GetComponent<Button>().interactable = false;
        GameObject.Find("play").GetComponent<Button>().interactable = false;
        CancelInvoke("PlayScalingPingPongStart");

        // The bounce clips are stopped so the tweens below start from where the boards are now.
        GameObject.Find("wooden 3").GetComponent<Animation>().Stop();
        GameObject.Find("wooden 2").GetComponent<Animation>().Stop();

        GameObject.Find("wooden 3").AddComponent<TweenPosition>();
        // Starting from the current localPosition stops the board jumping before it tweens to its
        // exit point.
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().from = GameObject.Find("wooden 3").transform.localPosition;
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().to = new Vector3(-607, 544, 0);
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().duration = .3f;
        GameObject.Find("wooden 3").GetComponent<TweenPosition>().enabled = true;

        GameObject.Find("wooden 2").AddComponent<TweenPosition>();
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().from = GameObject.Find("wooden 2").transform.localPosition;
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().to = new Vector3(590, 580, 0);
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().duration = .3f;
        GameObject.Find("wooden 2").GetComponent<TweenPosition>().enabled = true;

        GameObject.Find("wooden 3").GetComponent<TweenRotation>().enabled = true;
        GameObject.Find("wooden 2").GetComponent<TweenRotation>().enabled = true;
        GameObject.Find("wooden 3").GetComponent<TweenScale>().enabled = true;
        GameObject.Find("wooden 2").GetComponent<TweenScale>().enabled = true;

        // The board tweens take 0.3s; the fade is opened after 1s.
        StartCoroutine("PlayClickedDelay");
    }
    IEnumerator PlayClickedDelay()
    {
        yield return new WaitForSeconds(1f);
        LoadScene();
    }

    public void MoreClicked()
    {
        // The sound is requested first, and the URL opens 0.3s later in MoreClickedDelay.
        MSState.audioClipSound(0, 0);
        StartCoroutine("MoreClickedDelay");
    }
    IEnumerator MoreClickedDelay()
    {
        yield return new WaitForSeconds(.3f); 
        Application.OpenURL(MyConstants.MORE_GAMES_URL);
    }

    public void RateUsClicked()
    {
        // Same pattern as MoreClicked, with the rate URL.
        MSState.audioClipSound(0, 0);
        StartCoroutine("RateClickedDelay");
    }
    IEnumerator RateClickedDelay()
    {
        yield return new WaitForSeconds(.3f);
        Application.OpenURL(MyConstants.RATE_APP_URL);
    }

    void callAds()
    {
        // Repeats every second from 0.1s after Start until an interstitial has been shown.
        InvokeRepeating("callChartAds", .1f, 1);
    }

    /// <summary>
    /// If an interstitial is cached, it is shown and polling stops; otherwise a cache request is
    /// made and the next tick checks again.
    /// </summary>
    void callChartAds()
    {
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            CancelInvoke("callChartAds");
        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
    }
}
