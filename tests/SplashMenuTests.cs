// Jobs 3 (splash screen), 4 (main menu), 21 (nurse intro) and 23 (decorations).
using System;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the splash, main menu, nurse intro and decoration scripts through scripted time and
/// checks where their objects end up. Each test builds the scene objects a script expects with Make
/// and Prop, wires the script's fields to them, then advances time in steps with Run. After each
/// step it checks positions, enabled flags, played sounds, opened URLs and the loaded level. The
/// splash tests share the Splash builder, so the splash objects are found by their names through
/// Get. Because Run steps add up, each check reflects the total time since the test began.
/// </summary>
public class SplashTests : Scene
{
    /// <summary>An object as the scene holds it: its NGUI tweens wait disabled until a script enables them.</summary>
    static GameObject Prop(string name, params Type[] types)
    {
        GameObject go = Make(name, types);
        // GetComponent<T> needs its type at compile time, but the types here arrive as runtime
        // Type values, so the generic method is closed over each tweener type by reflection.
        // Components that are not UITweener types are left enabled.
        foreach (Type t in types)
            if (typeof(UITweener).IsAssignableFrom(t))
                ((UITweener)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(t).Invoke(go, null)).enabled = false;
        return go;
    }

    /// <summary>
    /// Finds the first object with this name, so each name must be unique within a test or the
    /// check may read the wrong object.
    /// </summary>
    static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>
    /// The fade starts opened, and its open-end callback is wired to ChangeScene, so the scene load
    /// after Play only happens once that fade finishes opening.
    /// </summary>
    SplashScript Splash()
    {
        var fade = Make("FadeObject", typeof(EasyTween)).GetComponent<EasyTween>();
        fade.opened = true;
        Prop("logo1", typeof(TweenPosition));
        Prop("case", typeof(Animation), typeof(TweenScale));
        Prop("logo2", typeof(Animation), typeof(TweenRotation));
        Prop("ground", typeof(Animation), typeof(TweenPosition));
        Prop("car");
        Prop("lady", typeof(Animation));
        foreach (string board in new[] { "wooden 3", "wooden 2" })
            Prop(board, typeof(Animation), typeof(TweenRotation), typeof(TweenScale));
        Prop("moreButton", typeof(TweenPosition));
        Prop("rateButton", typeof(TweenPosition));
        Prop("playBg", typeof(TweenScale), typeof(Button));
        Prop("play", typeof(Button));
        var splash = Make("SplashManager", typeof(SplashScript)).GetComponent<SplashScript>();
        splash.FadeObject = fade.gameObject;
        fade.onOpenEnd = splash.ChangeScene;
        return splash;
    }

    [Fact]
    public void IntroReachesItsPulsesThenPlayFadesIntoTheSelectionScreen()
    {
        SoundEffectPlay effects = SoundEffects();
        SplashScript splash = Splash();
        // The other splash scripts, with the objects they use.
        Image fade = Make("fade", typeof(Image), typeof(Fade)).GetComponent<Image>();
        SpriteRenderer fade2 = Make("fade2", typeof(SpriteRenderer), typeof(Fade2)).GetComponent<SpriteRenderer>();
        SpriteRenderer logo = Make("logo", typeof(SpriteRenderer), typeof(LogoAnimation)).GetComponent<SpriteRenderer>();
        var lights = Make("lights", typeof(LightsScript)).GetComponent<LightsScript>();
        lights.sideLight = Make("side", typeof(Image));
        lights.midLight = Make("mid", typeof(Image));
        lights.topLight = Make("top", typeof(Image));
        var ui = Make("ambulance", typeof(SplashUIAnimationScript)).GetComponent<SplashUIAnimationScript>();
        ui.playButton = Prop("playButton", typeof(TweenScale));
        ui.rateButton = Prop("rate");
        // The rate button starts at y -600 so the intro's slide to -468 can be seen.
        ui.rateButton.transform.localPosition = new Vector3(300, -600, 0);
        ui.moreButton = Prop("more");
        ui.nurse = Prop("nurse", typeof(Image), typeof(TweenPosition), typeof(TweenScale), typeof(Animator));
        // The nurse's image and animator start off so the later check can show that the intro
        // turns them on.
        ui.nurse.GetComponent<Image>().enabled = false;
        ui.nurse.GetComponent<Animator>().enabled = false;

        // The checks are made at 2.8, 4.4 and 5.8 seconds of total time.
        Run(2.8f);
        Assert.Equal("AnimationCaseLogo", Assert.Single(Get<Animation>("case").queued));
        Assert.True(Get<TweenScale>("case").enabled);
        Assert.True(Get<TweenRotation>("logo2").enabled);

        Run(1.6f);
        Assert.False(Get<TweenScale>("case").enabled);
        Assert.Equal(-146f, GameObject.Find("car").transform.localPosition.x, 2);
        Assert.Equal(158f, GameObject.Find("lady").transform.localPosition.x, 2);
        Assert.Equal("AnimationWood3", Assert.Single(Get<Animation>("wooden 3").queued));
        Assert.True(Get<TweenPosition>("moreButton").enabled);
        var pulse = Get<TweenScale>("playBg");
        Assert.True(pulse.enabled && pulse.style == UITweener.Style.PingPong);

        Run(1.4f);
        Assert.True(Get<TweenRotation>("logo2").enabled);
        // The other scripts' results.
        Assert.False(fade.enabled);
        Assert.Equal(0f, fade.drawnAlpha);
        Assert.False(fade2.enabled);
        Assert.True(logo.color.a < 1f);
        // The top and side light alphas are checked only as a sum of 1, so either light may carry
        // the larger share.
        Assert.Equal(1f, lights.topLight.GetComponent<Image>().color.a + lights.sideLight.GetComponent<Image>().color.a, 3);
        Assert.Equal(-15f, ui.transform.localPosition.x, 2);
        Assert.Equal(-468f, ui.rateButton.transform.localPosition.y, 2);
        Assert.Equal(-468f, ui.moreButton.transform.localPosition.y, 2);
        Assert.True(ui.nurse.GetComponent<Image>().enabled && ui.nurse.GetComponent<Animator>().enabled);
        Assert.Equal(4, effects.GetComponent<AudioSource>().playedOneShots.FindAll(c => c == effects.swoop).Count);

        // The click disables both play buttons at once, which blocks a second click during the
        // exit.
        splash.PlayClicked();
        Assert.False(Get<Button>("playBg").interactable);
        Assert.False(Get<Button>("play").interactable);
        // The scene loads after more than 1.9 seconds and by 2.1 seconds after the click.
        Run(1.9f);
        Assert.Equal(-607f, GameObject.Find("wooden 3").transform.localPosition.x, 2);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("SelectionScreenNew", Application.loadedLevelName);
    }

    [Fact]
    public void SpriteFadeWaitsItsDelayThenFadesFromTheGivenAlpha()
    {
        var fade2 = Make("fade2", typeof(SpriteRenderer), typeof(Fade2)).GetComponent<Fade2>();
        Run(0.1f);
        // The call comes at 0.1 seconds. At 0.45 seconds after it the alpha is still the given 1,
        // and by 0.75 seconds it lies between 0.1 and 0.9.
        fade2.SpriteFade(0.5f, 1f);
        Run(0.45f);
        Assert.Equal(1f, fade2.GetComponent<SpriteRenderer>().color.a);
        Run(0.3f);
        Assert.InRange(fade2.GetComponent<SpriteRenderer>().color.a, 0.1f, 0.9f);
    }

    [Fact]
    public void MoreAndRatePlayTheTapSoundAndOpenTheirUrlsAfterTheDelay()
    {
        SoundEffectPlay effects = SoundEffects();
        SplashScript splash = Splash();
        // More is clicked at 0.1 seconds and Rate at 0.2. Both taps sound at once, but no URL is
        // open at 0.3. More's URL opens by 0.45 and Rate's by 0.55, so each waits more than 0.2
        // and at most 0.35 seconds.
        Run(0.1f);
        splash.MoreClicked();
        Run(0.1f);
        splash.RateUsClicked();
        Run(0.1f);
        Assert.Equal(new[] { effects.buttonTap, effects.buttonTap }, effects.GetComponent<AudioSource>().playedOneShots);
        Assert.Empty(Application.OpenedURLs);
        Run(0.15f);
        Assert.Equal(MyConstants.MORE_GAMES_URL, Assert.Single(Application.OpenedURLs));
        Run(0.1f);
        Assert.Equal(new[] { MyConstants.MORE_GAMES_URL, MyConstants.RATE_APP_URL }, Application.OpenedURLs);
    }

    [Fact]
    public void ChartboostPollCachesUntilAnInterstitialIsReadyThenShowsIt()
    {
        SoundEffects();
        Splash();
        // Two cache requests come in 1.2 seconds. Once an interstitial is ready it is shown within
        // a second, and no further cache request follows.
        Run(1.2f);
        Assert.Equal(2, Chartboost.cacheRequests);
        Assert.Equal(0, Chartboost.shownCount);
        Chartboost.interstitialReady = true;
        Run(1f);
        Assert.Equal(1, Chartboost.shownCount);
        Assert.Equal(2, Chartboost.cacheRequests);
    }
}

/// <summary>
/// Builds the main menu with its buttons, three animated bats and no parallax layers, then checks
/// the saved unlock, the Play fade and scene load, the Rate delay and the interstitial poll.
/// </summary>
public class MainMenuTests : Scene
{
    MainmenuManager Menu()
    {
        SoundEffects();
        Make("FadeImage", typeof(Image), typeof(Fade));
        var menu = Make("MainMenu", typeof(MainmenuManager)).GetComponent<MainmenuManager>();
        menu.playBtnGO = Make("Play");
        menu.rateUsBtnGO = Make("RateUs");
        menu.moreGameBtnGO = Make("MoreGames");
        menu.bat = new[] { Make("bat0", typeof(Animator)), Make("bat1", typeof(Animator)), Make("bat2", typeof(Animator)) };
        menu.parallax = new GameObject[0];
        return menu;
    }

    [Fact]
    public void SavesFirstLevelUnlockedAndPlayLoadsSelectionAfterTheFade()
    {
        // The open event is cleared first so the check after start proves the menu set it, and the
        // final check proves leaving the menu clears it.
        FlurryAnalyticsCheck.openEvent = null;
        MainmenuManager menu = Menu();
        Run(0.1f);
        Assert.True(MyUtils.GetBool(MyConstants.GAMEPLAY_1));
        Assert.Equal("Halloween ER Emer-", FlurryAnalyticsCheck.openEvent);

        menu.PlayButtonMethod();
        // Play is pressed at 0.1 seconds. At 2.5 seconds the fade image is enabled at full alpha
        // but no level has loaded, and by 2.6 seconds the selection screen has loaded.
        Run(2.4f);
        Assert.Equal("", Application.loadedLevelName);
        Image fade = GameObject.Find("FadeImage").GetComponent<Image>();
        Assert.True(fade.enabled);
        Assert.Equal(1f, fade.drawnAlpha);
        Run(0.1f);
        Assert.Equal("SelectionScreenNew", Application.loadedLevelName);
        Assert.Null(FlurryAnalyticsCheck.openEvent);
    }

    [Fact]
    public void RateUsOpensTheRateUrlAfterTheClickAnimation()
    {
        MainmenuManager menu = Menu();
        Run(0.1f);
        menu.RateUsButtonMethod();
        // Rate is clicked at 0.1 seconds. At 1.0 seconds no URL is open, and by 1.1 seconds
        // exactly one is.
        Run(0.9f);
        Assert.Empty(Application.OpenedURLs);
        Run(0.1f);
        Assert.Equal(MyConstants.RATE_APP_URL, Assert.Single(Application.OpenedURLs));
    }

    [Fact]
    public void ChartboostPollCachesUntilReadyThenShowsOneAndStops()
    {
        Menu();
        Run(1.2f);
        Assert.Equal(2, Chartboost.cacheRequests);
        Assert.Equal(0, Chartboost.shownCount);
        Chartboost.interstitialReady = true;
        Run(1f);
        Assert.Equal(1, Chartboost.shownCount);
        // Ready is set again after the first show, yet over the next three seconds nothing is
        // shown and no cache request is made, so the poll has stopped.
        Chartboost.interstitialReady = true;
        Run(3f);
        Assert.Equal(1, Chartboost.shownCount);
        Assert.Equal(2, Chartboost.cacheRequests);
    }
}

/// <summary>
/// Checks that the nurse stays put until the intro time runs out, then reaches x 384 within half a
/// second while the intro object is deactivated.
/// </summary>
public class NurseIntroTests : Scene
{
    [Fact]
    public void AfterTheIntroTimeTheNurseSlidesAwayAndTheIntroHides()
    {
        GameObject intro = Make("NurseIntro", typeof(NurseStory));
        GameObject nurse = Make("nurse", intro);
        nurse.transform.localPosition = new Vector3(0, -363, 0);
        intro.GetComponent<NurseStory>().nurse = nurse;
        Run(MyConstants.NURSE_ANIM_TIME - 0.1f);
        Assert.Equal(0f, nurse.transform.localPosition.x);
        Assert.True(intro.activeSelf);
        Run(0.6f);
        Assert.Equal(384f, nurse.transform.localPosition.x, 2);
        Assert.False(intro.activeSelf);
    }
}

/// <summary>
/// Checks the blood fade and removal, the scaller's sine swing of the target's height, and the
/// power-ups' turn rate, where a reversed power-up turns the other way.
/// </summary>
public class DecorationTests : Scene
{
    [Fact]
    public void BloodFadesOverThreeSecondsThenIsDestroyedWhileTheScallerSwings()
    {
        GameObject blood = Make("blood", typeof(SpriteRenderer), typeof(SpriteMaskExample07DestroyBlood));
        SpriteRenderer sr = blood.GetComponent<SpriteRenderer>();
        blood.GetComponent<SpriteMaskExample07DestroyBlood>().sr = sr;
        var scaller = Make("scaller", typeof(SpriteMaskExample06Scaller)).GetComponent<SpriteMaskExample06Scaller>();
        scaller.target = Make("masked").transform;
        // At 1.52 seconds the alpha is 0.5 and the target's y scale is 1 + 0.2 × sin(time). The
        // blood still exists at 2.92 seconds and is destroyed by 3.12.
        Run(1.52f);
        Assert.Equal(0.5f, sr.color.a, 3);
        Assert.Equal(1f + 0.2f * Mathf.Sin(Time.time), scaller.target.localScale.y, 4);
        Run(1.4f);
        Assert.True(blood != null);
        Run(0.2f);
        Assert.True(blood == null);
    }

    [Fact]
    public void PowerUpsTurnByTheirSpeedEachSecondAndReversedOnesTurnBack()
    {
        PowerUp forward = Make("forward", typeof(PowerUp)).GetComponent<PowerUp>();
        PowerUp back = Make("back", typeof(PowerUp)).GetComponent<PowerUp>();
        back.reverse = true;
        back.rotationSpeed = 20f;
        Run(1f);
        // An unchanged power-up turns 99 degrees per second about z, while the reversed one turns
        // -20 degrees per second at its set speed of 20.
        Assert.Equal(99f * Time.time, forward.transform.localRotation.eulerAngles.z, 2);
        Assert.Equal(-20f * Time.time, back.transform.localRotation.eulerAngles.z, 2);
    }
}
