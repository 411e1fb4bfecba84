// Jobs 5-8 and 22: level selection, the unlock popups, the story screen, the settings menu and ads.
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuScreensTests : Scene
{
    /// <summary>
    /// Tint given to every button before the script starts. A red channel still at 0.5 afterwards
    /// means the script left that button as it was, and 1 means it marked the level or mini-game as
    /// open.
    /// </summary>
    const float Grey = 0.5f;

    /// <summary>The selection scene: sound effects, the fade overlay, the ads object and "GameObject"
    /// carrying SelectionScript, its level and mini-game buttons tinted grey in the editor.</summary>
    static SelectionScript Selection()
    {
        SoundEffects();
        // The Fade object carries both an Image and the Fade script, so the first test can read
        // the overlay's enabled flag and drawn alpha on the same object.
        Make("Fade", typeof(Image), typeof(Fade));
        Make("Ads", typeof(AdsController));
        var selection = Make("GameObject").AddComponent<SelectionScript>();
        // Every public Image field of SelectionScript gets its own object named after the field.
        // This is why the first test can check each button's tint with the same reflection walk,
        // with no list of button names.
        foreach (var f in typeof(SelectionScript).GetFields())
        {
            if (f.FieldType != typeof(Image)) continue;
            var button = Make(f.Name, typeof(Image)).GetComponent<Image>();
            // Only the colour channels are set to grey; alpha stays 1, so the tests compare the
            // red channel alone.
            button.color = new Color(Grey, Grey, Grey, 1f);
            f.SetValue(selection, button);
        }
        // One short step lets the script's start-up code run and retint the saved levels before
        // the caller reads them.
        Run(0.02f);
        return selection;
    }

    [Fact]
    public void SavedLevelsAreTintedAndOnlyASavedOneLoadsAfterTheFade()
    {
        // Two saved flags, so only mini2Btn and level3Btn should come out at 1 and every other
        // button stays at 0.5.
        MyUtils.SetBool(MyConstants.MINI_GAME_2, true);
        MyUtils.SetBool(MyConstants.GAMEPLAY_3, true);
        SelectionScript selection = Selection();
        foreach (var f in typeof(SelectionScript).GetFields())
            if (f.FieldType == typeof(Image))
                Assert.Equal(f.Name == "mini2Btn" || f.Name == "level3Btn" ? 1f : Grey, ((Image)f.GetValue(selection)).color.r);
        Run(1f);

        // SelectLevel records the target scene, and CanLoad then decides by the given key whether
        // the load goes ahead.
        selection.SelectLevel("StoryScreen");
        // GAMEPLAY_4 was never saved, so even 1.5 s later nothing has loaded and the loaded name
        // is still empty.
        selection.CanLoad(MyConstants.GAMEPLAY_4);
        Run(1.5f);
        Assert.Equal("", Application.loadedLevelName);

        // With a saved key, the load waits on the fade. At 0.9 s nothing has loaded yet. By 1.1 s
        // the overlay is enabled and fully opaque, and StoryScreen is the loaded level.
        selection.CanLoad(MyConstants.GAMEPLAY_3);
        Image fade = GameObject.Find("Fade").GetComponent<Image>();
        Run(0.9f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.True(fade.enabled);
        Assert.Equal(1f, fade.drawnAlpha);
        Assert.Equal("StoryScreen", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectedKeepsTheLevelAndFallsBackWithoutAnAdMobAd()
    {
        SelectionScript selection = Selection();
        // With no AdMob ad filled, nothing is shown and the fallback makes exactly one Chartboost
        // cache request. The level is kept both in StaticVariables and in the LEVEL pref.
        selection.levelSelected(4);
        Run(0.02f);
        Assert.Equal(4, StaticVariables.LevelSelect);
        Assert.Equal(4, PlayerPrefs.GetInt(MyConstants.LEVEL));
        Assert.Equal(0, InterstitialAd.shownCount);
        Assert.Equal(1, Chartboost.cacheRequests);
        Assert.Single(GameObject.Find("SoundEffects").GetComponent<AudioSource>().playedOneShots);
    }

    [Fact]
    public void AdMobAdIsShownAndReplacedElseTheFallbackRunsAndTheAdsObjectOutlivesScenes()
    {
        // Filling is on only while the controller starts, so its first request loads. Turning it
        // off afterwards makes the replacement request fail to fill.
        InterstitialAd.fillLoads = true;
        var ads = Make("Ads").AddComponent<AdsController>();
        Run(0.02f);
        InterstitialAd.fillLoads = false;
        // Showing the filled ad counts one show and makes a second load request, with no
        // Chartboost fallback.
        ads.ShowInterstitial();
        Assert.Equal(1, InterstitialAd.shownCount);
        Assert.Equal(2, InterstitialAd.loadRequests);
        Assert.Equal(0, Chartboost.cacheRequests);

        // The replacement never filled, so this call shows nothing and caches a Chartboost ad
        // instead, raising the count to 1.
        ads.ShowInterstitial();
        Assert.Equal(1, InterstitialAd.shownCount);
        Assert.Equal(1, Chartboost.cacheRequests);

        // Of the two calls with a Unity ad ready, only one show is counted. The other adds a
        // Chartboost request, taking the count from 1 to 2.
        Advertisement.adReady = true;
        ads.SHOW_UNITY();
        ads.SHOW_UNITY();
        Assert.Equal(1, Advertisement.shownCount);
        Assert.Equal(2, Chartboost.cacheRequests);

        Application.LoadLevel("SelectionScreenNew");
        Run(0.02f);
        // A destroyed Unity object converts to false, so this asserts the controller survived the
        // scene change.
        Assert.True(ads);
    }

    [Fact]
    public void UnlockingSpendsThePriceRecordsTheLevelAndReturnsToSelectionWhereItLoads()
    {
        // 2500 coins; the unlock leaves 500, so level 6 costs 2000 here.
        PlayerPrefs.SetInt("TotalCoins", 2500);
        // LevelSelect picks which level the popup unlocks.
        StaticVariables.LevelSelect = 6;
        Assert.Equal(Grey, Selection().level6Btn.color.r);
        var unlock = Make("unlockButton", typeof(Button));
        // The click disables the button at once and spends the coins. It then marks index 5 (level
        // 6, counted from zero) in LevelUnlockedPreviously and stores the same mark under
        // LevelUnlockedPrev_5.
        Make("Popups").AddComponent<PopupScript>().CheckHeartsUnlockButtonClicked(unlock);
        Assert.False(unlock.GetComponent<Button>().interactable);
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 1 }, StaticVariables.LevelUnlockedPreviously);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlockedPrev_5"));
        Run(0.02f);
        Assert.Equal("SelectionScreenNew", Application.loadedLevelName);

        // A fresh selection scene reads the unlock: level6Btn turns white and GAMEPLAY_6 now
        // passes CanLoad, loading StoryScreen within 1.1 s.
        SelectionScript selection = Selection();
        Assert.Equal(1f, selection.level6Btn.color.r);
        selection.SelectLevel("StoryScreen");
        selection.CanLoad(MyConstants.GAMEPLAY_6);
        Run(1.1f);
        Assert.Equal("StoryScreen", Application.loadedLevelName);
    }

    [Fact]
    public void WithTooFewCoinsTheUnlockButtonStaysDisabledAndNothingIsUnlocked()
    {
        // 1999 is one coin short of the 2000 price.
        PlayerPrefs.SetInt("TotalCoins", 1999);
        StaticVariables.LevelSelect = 6;
        Make("TransBg", typeof(Image));
        var unlock = Make("unlockButton", typeof(Image), typeof(Button));
        var popups = Make("Popups").AddComponent<PopupScript>();
        // The coroutine is started by name with the popup object as its argument. The 0.9 s run
        // gives it time to disable the button and swap in the disabled sprite, while the coins and
        // the GAMEPLAY_6 flag stay untouched.
        popups.StartCoroutine("CheckHeartsPopup", Make("CheckHeartPopup"));
        Run(0.9f);
        Assert.False(unlock.GetComponent<Button>().interactable);
        Assert.Equal("unlock_button_disable", unlock.GetComponent<Image>().sprite.name);
        Assert.Equal(1999, PlayerPrefs.GetInt("TotalCoins"));
        Assert.False(MyUtils.GetBool(MyConstants.GAMEPLAY_6));
    }

    [Fact]
    public void CrossButtonsShrinkTheirPopupsTheHeartsOneOpeningTheInAppOne()
    {
        var popups = Make("Popups").AddComponent<PopupScript>();
        var hearts = Make("CheckHeartPopup");
        var heartsCross = Make("checkHeartCrossButton", hearts, typeof(Button));
        var inApp = Make("InappPopup");
        // The in-app popup starts at zero scale, so the test can see the hearts cross open it.
        inApp.transform.localScale = Vector3.zero;
        var inAppCross = Make("inAppCrossButton", inApp, typeof(Button));
        var backdrop = Make("TransBg", typeof(Image)).GetComponent<Image>();

        // The cross disables itself first. The hearts popup then grows to 1.2 by 0.3 s and shrinks
        // to 0 by 0.9 s. After that the cross works again, the in-app popup is at full scale and
        // the backdrop is still on.
        popups.CheckHeartsCrossButtonClickedStart(heartsCross);
        Assert.False(heartsCross.GetComponent<Button>().interactable);
        Run(0.3f);
        Assert.Equal(1.2f, hearts.transform.localScale.x, 3);
        Run(0.6f);
        Assert.Equal(0f, hearts.transform.localScale.x, 3);
        Assert.True(heartsCross.GetComponent<Button>().interactable);
        Assert.Equal(1f, inApp.transform.localScale.x, 3);
        Assert.True(backdrop.enabled);

        // Unlike the hearts cross, this one also turns the backdrop off once its popup has shrunk
        // to 0 within 0.5 s.
        popups.InAppCrossButtonClickedStart(inAppCross);
        Assert.False(inAppCross.GetComponent<Button>().interactable);
        Run(0.5f);
        Assert.Equal(0f, inApp.transform.localScale.x, 3);
        Assert.False(backdrop.enabled);
        Assert.True(inAppCross.GetComponent<Button>().interactable);
    }

    [Fact]
    public void StoryShowsTheLevelsImagesAndClosingLoadsItsGameplay()
    {
        // Level 3 makes both descript and textDec show the sprite named "3".
        StaticVariables.LevelSelect = 3;
        Make("BackgroundMusic", typeof(AudioSource));
        var descript = Make("descript", typeof(Image)).GetComponent<Image>();
        var textDec = Make("textDec", typeof(Image)).GetComponent<Image>();
        var fade = Make("Fade").AddComponent<EasyTween>();
        // The fade starts opened. Its close callback hides it, and its open callback is the
        // story's ChangeScene, so it is the reopening of the fade that loads the gameplay.
        fade.opened = true;
        var story = Make("StoryScreen").AddComponent<StoryScript>();
        story.FadeObject = fade.gameObject;
        story.Popup = Make("StoryPopup");
        story.Popup.transform.localScale = Vector3.zero;
        fade.onCloseEnd = () => fade.gameObject.SetActive(false);
        fade.onOpenEnd = story.ChangeScene;

        Run(1.5f);
        Assert.Equal("3", descript.sprite.name);
        Assert.Equal("3", textDec.sprite.name);
        Assert.Equal(1f, story.Popup.transform.localScale.x, 3);
        Assert.False(fade.gameObject.activeSelf);

        // Closing the story shrinks the popup within 0.9 s, destroys the BackgroundMusic object
        // and reactivates the fade. The load comes about a second later, when the fade finishes
        // opening, naming GamePlay plus the selected level, here GamePlay3.
        story.CrossStoryPopupClickedStart(story.Popup);
        Run(0.9f);
        Assert.Equal(0f, story.Popup.transform.localScale.x, 3);
        Assert.Null(GameObject.Find("BackgroundMusic"));
        Assert.True(fade.gameObject.activeSelf);
        Assert.Equal("", Application.loadedLevelName);
        Run(1f);
        Assert.Equal("GamePlay3", Application.loadedLevelName);
    }

    /// <summary>A scene with the settings menu: music, siren and the gear with its three buttons,
    /// each under the holder the tweens move.</summary>
    static SettingButtonsScript Settings()
    {
        Make("BackgroundMusic", typeof(AudioSource));
        Make("SirunSound", typeof(AudioSource));
        var settings = Make("Settings").AddComponent<SettingButtonsScript>();
        // The buttons themselves are only found through the fields, so each one gets a holder with
        // a distinct name.
        settings.settingBtn = Make("SettingButton", Make("SettingHolder"), typeof(Button));
        settings.homeBtn = Make("HomeButton", Make("HomeHolder"));
        settings.musicBtn = Make("MusicButton", Make("MusicHolder"), typeof(Image));
        settings.rateBtn = Make("RateButton", Make("RateHolder"));
        Run(0.02f);
        return settings;
    }

    [Fact]
    public void MusicButtonSavesTheSettingWithItsSprite()
    {
        SettingButtonsScript settings = Settings();
        AudioSource music = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();
        Image icon = settings.musicBtn.GetComponent<Image>();
        // By default the Music pref is 0, which means music plays and the icon shows Sound.
        Assert.True(music.isPlaying);
        Assert.Equal("Sound", icon.sprite.name);

        // Each call toggles the pref. A value of 1 means muted, with the Mute sprite and the music
        // stopped; 0 brings back Sound and playback.
        settings.musicButton((RectTransform)settings.musicBtn.transform);
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal("Mute", icon.sprite.name);
        Assert.False(music.isPlaying);

        settings.musicButton((RectTransform)settings.musicBtn.transform);
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Equal("Sound", icon.sprite.name);
        Assert.True(music.isPlaying);

        // The second variant loads its sprites from the paths set in the editor.
        var settings2 = Make("Settings2").AddComponent<SettingButtonsScript2>();
        settings2.musicOnLocation = "SettingButton/Sound";
        settings2.musicOffLocation = "SettingButton/Mute";
        settings2.musicBtn = Make("MusicButton2", typeof(Image));
        Image icon2 = settings2.musicBtn.GetComponent<Image>();
        Run(0.02f);
        // The second script shares the same Music pref and BackgroundMusic object, so it goes from
        // 0 to 1 and back exactly as the first did.
        settings2.MusicBtnClick();
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal("Mute", icon2.sprite.name);
        Assert.False(music.isPlaying);

        settings2.MusicBtnClick();
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Equal("Sound", icon2.sprite.name);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void GearIsLockedUntilItsFanOutAndFoldBackEnd()
    {
        SettingButtonsScript settings = Settings();
        Button gear = settings.settingBtn.GetComponent<Button>();
        Transform home = settings.homeBtn.transform.parent, rate = settings.rateBtn.transform.parent;

        // The fan-out keeps the gear locked for its whole tween. It is still locked at 0.18 s and
        // free by 0.22 s, with Home's holder at y -87 and Rate's at x 83.
        settings.settingBtnClick();
        Run(0.18f);
        Assert.False(gear.interactable);
        Run(0.04f);
        Assert.True(gear.interactable);
        Assert.Equal(-87f, home.localPosition.y, 3);
        Assert.Equal(83f, rate.localPosition.x, 3);

        // Folding back takes a little longer: the gear is locked at 0.2 s and free by 0.24 s. The
        // holders end at Home (-6, 0) and Rate x 0.
        settings.settingBtnClick();
        Run(0.2f);
        Assert.False(gear.interactable);
        Run(0.04f);
        Assert.True(gear.interactable);
        Assert.Equal(-6f, home.localPosition.x, 3);
        Assert.Equal(0f, home.localPosition.y, 3);
        Assert.Equal(0f, rate.localPosition.x, 3);
    }

    [Fact]
    public void TouchGearIgnoresClicksWhileItsTweensRun()
    {
        SoundEffects();
        var gear = Make("SettingButton", Make("SettingHolder"));
        var touch = gear.AddComponent<TouchUI>();
        touch.settingBtn = gear;
        touch.homeBtn = Make("HomeButton", Make("HomeHolder"));
        touch.musicBtn = Make("MusicButton", Make("MusicHolder"));
        touch.rateBtn = Make("RateButton", Make("RateHolder"));
        Transform home = touch.homeBtn.transform.parent;
        Run(0.02f);

        // A second press 0.1 s into the fan-out is ignored, so Home's holder reaches y -0.77 and
        // does not fold back.
        gear.SendMessage("OnMouseDown");
        Run(0.1f);
        gear.SendMessage("OnMouseDown");
        Run(0.3f);
        Assert.Equal(-0.77f, home.localPosition.y, 3);

        // A press after the tween has ended folds the holder back to y 0.
        gear.SendMessage("OnMouseDown");
        Run(0.3f);
        Assert.Equal(0f, home.localPosition.y, 3);

        touch.rateBtn.AddComponent<TouchUI>();
        Run(0.02f);
        // A TouchUI on the rate button opens exactly one URL, the rate-app address.
        touch.rateBtn.SendMessage("OnMouseDown");
        Assert.Equal(MyConstants.RATE_APP_URL, Assert.Single(Application.OpenedURLs));
    }

    [Fact]
    public void HomeLoadsTheSplashAndResetsTheLevelState()
    {
        SettingButtonsScript settings = Settings();
        StaticVariables.StitchCount = 4;
        StaticVariables.clipCountHeart = 2;
        // Home resets StitchCount to 1, not 0, and clipCountHeart to 0, and then loads the splash
        // screen.
        settings.HomeButtonClick();
        Run(0.02f);
        Assert.Equal("SplashScreenNew", Application.loadedLevelName);
        Assert.Equal(1, StaticVariables.StitchCount);
        Assert.Equal(0, StaticVariables.clipCountHeart);
    }

    [Fact]
    public void SirenFallsATenthEachHalfSecondToExactlyZeroThenStops()
    {
        Settings();
        AudioSource siren = GameObject.Find("SirunSound").GetComponent<AudioSource>();
        // The first step from 1 to 0.9 lands within 0.1 s of start-up, so each later step comes
        // half a second apart.
        Run(0.1f);
        Assert.Equal(0.9f, siren.volume, 5);
        // Ten float steps of 0.1 end a hair below zero; the next call pins exactly 0 and stops.
        Run(4.5f);
        Assert.Equal(0f, siren.volume, 5);
        Run(0.5f);
        Assert.Equal(0f, siren.volume);

        // Raising the volume again is left alone, which shows the fading loop has ended rather
        // than just paused.
        siren.volume = 1f;
        Run(1f);
        Assert.Equal(1f, siren.volume);
    }
}
