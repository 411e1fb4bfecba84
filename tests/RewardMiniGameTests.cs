// Jobs 15-20: the level-complete screen, the four mini-games and the mini-game selection.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Helpers shared by the reward and mini-game tests. Each test class builds its scene from scratch
/// with them, so every fact starts from an empty world.
/// </summary>
public abstract class MiniGameScene : Scene
{
    /// <summary>Loads the scene by name (an empty world), so the scripts read it as the loaded level.</summary>
    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        // LoadLevel alone does not make the scene current; the menu tests likewise step before
        // reading the loaded name. One step here lets the new level take hold before any object is
        // made in it.
        EngineHost.Step(1);
    }

    protected static Text Label(string name) { return Make(name, typeof(Text)).GetComponent<Text>(); }

    /// <summary>A popup that the scene holds hidden.</summary>
    protected static GameObject Hidden(string name)
    {
        var go = Make(name);
        // Starting inactive lets the tests detect a popup being shown by activeSelf turning true.
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Reads a flag through the same helper the game uses, so it matches however MyUtils stores it.
    /// </summary>
    protected static bool Saved(string key) { return MyUtils.GetBool(key); }
}

public class RewardTests : MiniGameScene
{
    /// <summary>
    /// These objects are made in Build and read by the tests afterwards, so each test rebuilds
    /// them.
    /// </summary>
    GameObject goodJob, home;
    /// <summary>
    /// Index 0 to 2 maps to star1 to star3, which Shown uses as its argument.
    /// </summary>
    GameObject[] stars = new GameObject[3];
    RewardScript reward;

    /// <summary>The level scene's Good Job parts and its "ControllerObject" with RewardScript.</summary>
    void Build(string level)
    {
        Load(level);
        SoundEffects();
        Make("AdsController", typeof(AdsController));
        // The backdrop starts disabled, so the tests can see when the popup turns it on.
        Make("TransBg", typeof(Image)).GetComponent<Image>().enabled = false;
        goodJob = Make("GoodJobPopup");
        goodJob.transform.localScale = Vector3.zero;
        Make("goodJobParticle1", typeof(ParticleEmitter));
        Make("goodJobParticle2", typeof(ParticleEmitter));
        for (int i = 0; i < 3; i++)
        {
            stars[i] = Make("star" + (i + 1), typeof(Image));
            stars[i].GetComponent<Image>().enabled = false;
            // Each star's particle object is a child of its star. Emitting still finds it by name,
            // because the names are unique.
            Make("starParticle" + (i + 1), stars[i], typeof(ParticleEmitter));
        }
        home = Make("home");
        // The object must be called ControllerObject, since the first test sends its message by
        // looking up that name.
        reward = Make("ControllerObject").AddComponent<RewardScript>();
        reward.star1 = stars[0];
        reward.star2 = stars[1];
        reward.star3 = stars[2];
        Run(0.02f);
    }

    static bool Emitting(string name) { return GameObject.Find(name).GetComponent<ParticleEmitter>().emit; }

    bool Shown(int star) { return stars[star].GetComponent<Image>().enabled; }

    [Fact]
    public void GoodJobScalesInPlaysSuccessUnlocksTheMiniGameShowsAnAdAndStars()
    {
        // Three earned stars, so all three should appear.
        StaticVariables.starCount = 3;
        Build("GamePlay2");
        Advertisement.adReady = true;
        // ScenePopup is sent as a message, with the popup to show as its argument.
        GameObject.Find("ControllerObject").SendMessage("ScenePopup", goodJob);
        // At 0.45 s the backdrop is still off. By 0.7 s it is on and the popup has overshot past
        // 1.1, and by 0.9 s it settles at 1. By then the success sound has played once,
        // MINI_GAME_2 is saved, both particles emit and one Unity ad is shown.
        Run(0.45f);
        Assert.False(GameObject.Find("TransBg").GetComponent<Image>().enabled);
        Run(0.25f);
        Assert.True(GameObject.Find("TransBg").GetComponent<Image>().enabled);
        Assert.True(goodJob.transform.localScale.x > 1.1f);
        Run(0.2f);
        Assert.Equal(1f, goodJob.transform.localScale.x, 3);
        AudioSource sound = GameObject.Find("SoundEffects").GetComponent<AudioSource>();
        Assert.Equal("levelSuccess", Assert.Single(sound.playedOneShots).name);
        Assert.True(Saved(MyConstants.MINI_GAME_2));
        Assert.True(Emitting("goodJobParticle1") && Emitting("goodJobParticle2"));
        Assert.Equal(1, Advertisement.shownCount);
        // Stars appear one at a time: the first by 1.4 s with the second not yet shown, and all
        // three by 3.4 s, when no star particle is still emitting.
        Run(0.5f);
        Assert.True(Shown(0));
        Assert.False(Shown(1));
        Run(2f);
        Assert.True(Shown(1) && Shown(2));
        Assert.False(Emitting("starParticle1") || Emitting("starParticle2") || Emitting("starParticle3"));
        // By about 4.5 s the home button has started growing past scale 1.
        Run(1.1f);
        Assert.True(home.transform.localScale.x > 1f);
    }

    [Fact]
    public void DoneResetsLevelStateAndReturnsToSelection()
    {
        Build("GamePlay1");
        AudioSource music = Make("BackgroundMusic", typeof(AudioSource)).GetComponent<AudioSource>();
        // StichesCount is a different field from the StitchCount the home button resets.
        StaticVariables.StichesCount = 15;
        FlurryAnalyticsCheck.openEvent = "level";
        // Done zeroes StichesCount and switches the music to the main-menu clip and plays it. It
        // also clears the analytics open event and loads the selection screen.
        reward.DoneButton();
        Run(0.02f);
        Assert.Equal(0, StaticVariables.StichesCount);
        Assert.Equal("mainmenu_music", music.clip.name);
        Assert.True(music.isPlaying);
        Assert.Null(FlurryAnalyticsCheck.openEvent);
        Assert.Equal("SelectionScreenNew", Application.loadedLevelName);
    }

    [Fact]
    public void OneStarShowsOneAndNoReadyAdFallsBackToChartboost()
    {
        // One star on GamePlay3: MINI_GAME_3 is still saved, but only star1 shows and the other
        // stars' particles stay off.
        StaticVariables.starCount = 1;
        Build("GamePlay3");
        reward.gameObject.SendMessage("ScenePopup", goodJob);
        Run(4f);
        Assert.True(Saved(MyConstants.MINI_GAME_3));
        Assert.True(Shown(0));
        Assert.False(Shown(1) || Shown(2));
        Assert.False(Emitting("starParticle2") || Emitting("starParticle3"));
        // No Unity ad was made ready, so none is shown and the fallback makes a single Chartboost
        // cache request.
        Assert.Equal(0, Advertisement.shownCount);
        Assert.Equal(1, ChartboostSDK.Chartboost.cacheRequests);
    }

    [Fact]
    public void OtherPopupsOnlyScaleInAndTheEyeLevelUnlocksNoMiniGame()
    {
        Build("GamePlay6");
        // Any popup other than GoodJobPopup just scales to 1: no sound, no particles and no stars.
        GameObject other = Make("OutOfTimePopup");
        other.transform.localScale = Vector3.zero;
        reward.gameObject.SendMessage("ScenePopup", other);
        Run(1.5f);
        Assert.Equal(1f, other.transform.localScale.x, 3);
        Assert.Empty(GameObject.Find("SoundEffects").GetComponent<AudioSource>().playedOneShots);
        Assert.False(Emitting("goodJobParticle1") || Shown(0));

        // On GamePlay6 the Good Job popup still emits its particles, but none of the keys
        // MINI_GAME_1 to MINI_GAME_5 is saved.
        reward.gameObject.SendMessage("ScenePopup", goodJob);
        Run(1f);
        Assert.True(Emitting("goodJobParticle1"));
        for (int i = 1; i <= 5; i++) Assert.False(Saved("MINI_GAME_" + i));
    }

    [Fact]
    public void FinalPopupScalesInTheLevelCompletePopupOverTheBackground()
    {
        Build("GamePlay6");
        GameObject complete = Make("LevelCompletePopup");
        complete.transform.localScale = Vector3.zero;
        Advertisement.adReady = true;
        // FinalPopup shows the Unity ad by 0.25 s while the backdrop is still off. The backdrop
        // and the success sound follow by 0.35 s, and the popup found by the name
        // LevelCompletePopup reaches full scale by 0.85 s.
        reward.FinalPopup();
        Run(0.25f);
        Assert.False(GameObject.Find("TransBg").GetComponent<Image>().enabled);
        Assert.Equal(1, Advertisement.shownCount);
        Run(0.1f);
        Assert.True(GameObject.Find("TransBg").GetComponent<Image>().enabled);
        Assert.Equal("levelSuccess", Assert.Single(GameObject.Find("SoundEffects").GetComponent<AudioSource>().playedOneShots).name);
        Run(0.5f);
        Assert.Equal(1f, complete.transform.localScale.x, 3);
    }
}

public class MiniGame1Tests : MiniGameScene
{
    Text clock, score;
    GameObject gameOver, youWon, bucket;
    MiniGame1Manager game;

    void Build(int character, int target)
    {
        // The selected character decides which gameplay a win unlocks, GAMEPLAY_ plus the
        // character number plus one. Character 2 here unlocks GAMEPLAY_3, and the loss test with
        // character 1 checks GAMEPLAY_2.
        PlayerPrefs.SetInt(MyConstants.SELECTED_CHARACTER, character);
        Load("MiniGame-1");
        clock = Label("TimeLeft");
        score = Label("Score");
        gameOver = Hidden("GameOverPopup");
        youWon = Hidden("YouWon");
        bucket = Make("Bucket");
        game = Make("GameManager").AddComponent<MiniGame1Manager>();
        game.timeLeftTxt = clock;
        game.scoreValueTxt = score;
        game.gameOverPopUp = gameOver;
        game.youWon = youWon;
        game.bucket = bucket;
        // The win threshold; the score label shows "/350" whatever this is set to.
        game.targetScore = target;
    }

    [Fact]
    public void ClockCountsDownAfterTheNurseAndAWinUnlocksTheNextGameplay()
    {
        Build(2, 20);
        Run(2.9f);
        // Before 3 s the clock text is not written at all, so it stays null.
        Assert.Null(clock.text);
        Run(0.2f);
        Assert.Equal("1:00", clock.text);
        Run(1f);
        Assert.Equal("0:59", clock.text);
        // Three increases and one decrease give 3 × 10 − 10 = 20.
        game.IncreaseScoreUpdate();
        game.IncreaseScoreUpdate();
        game.IncreaseScoreUpdate();
        game.DecreaseScoreUpdate();
        Assert.Equal("20 /350", score.text);
        // At 0:01 the round is not over yet. In the next second it ends: 20 meets the target of
        // 20, so YouWon shows, game over and the bucket stay hidden, the clock stays at 0:01
        // rather than 0:00, GAMEPLAY_3 is saved and the open event is cleared.
        Run(58f);
        Assert.Equal("0:01", clock.text);
        Assert.False(youWon.activeSelf);
        Run(1f);
        Assert.True(youWon.activeSelf);
        Assert.False(gameOver.activeSelf || bucket.activeSelf);
        Assert.Equal("0:01", clock.text);
        Assert.True(Saved(MyConstants.GAMEPLAY_3));
        Assert.Null(FlurryAnalyticsCheck.openEvent);
    }

    [Fact]
    public void ScoreNeverGoesBelowZeroAndAShortScoreEndsInGameOver()
    {
        Build(1, 20);
        // A decrease at 0 keeps the score at 0 and turns the text red; the next increase turns it
        // blue.
        game.DecreaseScoreUpdate();
        Assert.Equal("0 /350", score.text);
        Assert.Equal(Color.red, score.color);
        game.IncreaseScoreUpdate();
        Assert.Equal(Color.blue, score.color);
        // After 64 s the score of 10 is below the target of 20. Game over shows, the clock is
        // disabled and nothing is unlocked.
        Run(64f);
        Assert.True(gameOver.activeSelf);
        Assert.False(youWon.activeSelf || bucket.activeSelf || clock.enabled);
        Assert.False(Saved(MyConstants.GAMEPLAY_2));
        // A decrease after the game has ended leaves 10, so scoring stops once the round is over.
        game.DecreaseScoreUpdate();
        Assert.Equal("10 /350", score.text);
    }

    [Fact]
    public void RestartAndOkButtonsLoadTheirScenes()
    {
        void Leaves(System.Action button, string scene)
        {
            // The open event is set before every button, so each null check after a call shows
            // that this button cleared it.
            FlurryAnalyticsCheck.openEvent = "mini-game";
            button();
            Run(0.02f);
            Assert.Equal(scene, Application.loadedLevelName);
        }
        // These managers have no scene fields set, which shows the restart and OK buttons need
        // none of them.
        var one = new GameObject("m1").AddComponent<MiniGame1Manager>();
        var two = new GameObject("m2").AddComponent<MiniGame2Manager>();
        var three = new GameObject("m3").AddComponent<MiniGame3Manager>();
        Leaves(one.RestartLevel, "MiniGame-1");
        Leaves(one.GameOverOk, "SelectionScreenNew");
        Leaves(two.RestartLevel, "MiniGame-2");
        Assert.Null(FlurryAnalyticsCheck.openEvent);
        Leaves(two.GameOverOk, "SelectionScreenNew");
        Assert.Null(FlurryAnalyticsCheck.openEvent);
        Leaves(three.RestartLevel, "MiniGame-3");
        Assert.Null(FlurryAnalyticsCheck.openEvent);
        Leaves(three.GameOverOk, "SelectionScreenNew");
        Assert.Null(FlurryAnalyticsCheck.openEvent);
    }
}

public class MiniGame2Tests : MiniGameScene
{
    Text clock;
    GameObject youWon, gameOver, tablet, pipe;

    void Build(int character)
    {
        PlayerPrefs.SetInt(MyConstants.SELECTED_CHARACTER, character);
        Load("MiniGame-2");
        clock = Label("TimeLeft");
        youWon = Hidden("YouWon");
        gameOver = Hidden("GameOver");
        var game = Make("GameManager").AddComponent<MiniGame2Manager>();
        game.timeLeftTxt = clock;
        game.youWon = youWon;
        game.gameOver = gameOver;
        tablet = Make("Tablet", typeof(Rigidbody2D), typeof(SpriteRenderer));
        tablet.transform.position = new Vector3(0, 1, 0);
        // Speed 10 is the scale the steering test's position ranges are worked from.
        tablet.AddComponent<Tablet>().Speed = 10;
        pipe = Make("Pipe", typeof(BoxCollider2D));
        // The tablet's tint reacts only to colliders carrying this tag.
        pipe.tag = "PipeCollider";
    }

    Color Tint { get { return tablet.GetComponent<SpriteRenderer>().color; } }

    [Fact]
    public void JoystickSteersTheTabletThroughThePipesToTheFinishWithTheCameraFollowing()
    {
        Build(3);
        GameObject cam = Make("Main Camera", typeof(Camera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<SmoothCamera2D>().target = tablet.transform;
        Run(3.5f);
        Assert.Equal("2:00", clock.text);
        // With no input the tablet keeps its start position, even 3.5 s in.
        Assert.Equal(1f, tablet.transform.position.y);
        // Half right and full up at speed 10 for 0.5 s move the tablet about 1 + 10 × 1 × 0.5 = 6
        // up and 10 × 0.5 × 0.5 = 2.5 across, inside the asserted ranges.
        CnControls.CnInputManager.SetAxis("Horizontal", 0.5f);
        CnControls.CnInputManager.SetAxis("Vertical", 1f);
        Run(0.5f);
        Assert.InRange(tablet.transform.position.y, 5f, 7f);
        Assert.InRange(tablet.transform.position.x, 2f, 3f);
        Assert.InRange(cam.transform.position.y, 1f, 7f);
        // The camera follows only vertically; its x stays at 0 while the tablet moves right.
        Assert.Equal(0f, cam.transform.position.x);
        tablet.SendMessage("OnCollisionEnter2D", new Collision2D(pipe));
        Assert.Equal(new Color(1, 0, 0), Tint);
        tablet.SendMessage("OnCollisionExit2D", new Collision2D(pipe));
        Assert.Equal(new Color(1, 1, 1), Tint);
        Assert.False(youWon.activeSelf);
        // Steering for 2.5 s more brings YouWon and saves GAMEPLAY_4 (character 3 plus one), and
        // the analytics session closes. The clock then stays frozen, and no game over follows even
        // 120 s later.
        Run(2.5f);
        Assert.True(youWon.activeSelf);
        Assert.True(Saved(MyConstants.GAMEPLAY_4));
        Assert.Null(FlurryAnalyticsCheck.openEvent);
        Assert.InRange(cam.transform.position.y, 15f, 20f);
        string stopped = clock.text;
        Run(120f);
        Assert.Equal(stopped, clock.text);
        Assert.False(gameOver.activeSelf);
    }

    [Fact]
    public void PipeTriggersTintTooOtherObjectsDoNot()
    {
        Build(1);
        Run(0.02f);
        GameObject wall = Make("Wall", typeof(BoxCollider2D));
        // Neither a trigger nor a collision with the untagged wall changes the tint. Leaving the
        // wall while inside the pipe keeps it red, and only leaving the pipe restores white.
        tablet.SendMessage("OnTriggerEnter2D", wall.GetComponent<BoxCollider2D>());
        tablet.SendMessage("OnCollisionEnter2D", new Collision2D(wall));
        Assert.Equal(new Color(1, 1, 1), Tint);
        tablet.SendMessage("OnTriggerEnter2D", pipe.GetComponent<BoxCollider2D>());
        Assert.Equal(new Color(1, 0, 0), Tint);
        tablet.SendMessage("OnTriggerExit2D", wall.GetComponent<BoxCollider2D>());
        Assert.Equal(new Color(1, 0, 0), Tint);
        tablet.SendMessage("OnTriggerExit2D", pipe.GetComponent<BoxCollider2D>());
        Assert.Equal(new Color(1, 1, 1), Tint);
    }

    [Fact]
    public void RunningOutOfTimeShowsGameOverAndKeepsTheSessionOpen()
    {
        Build(1);
        // The clock first reads 2:00 just after 3 s, and reads 0:01 119 s later.
        Run(3.1f);
        Assert.Equal("2:00", clock.text);
        Run(119f);
        Assert.Equal("0:01", clock.text);
        Assert.False(gameOver.activeSelf);
        // In the next second game over shows and nothing is unlocked, while the open event still
        // names this mini-game.
        Run(1f);
        Assert.True(gameOver.activeSelf);
        Assert.False(youWon.activeSelf || Saved(MyConstants.GAMEPLAY_2));
        Assert.Equal("Halloween ER Emer-MiniGame-2", FlurryAnalyticsCheck.openEvent);
    }
}

public class MiniGame3Tests : MiniGameScene
{
    Text score;
    GameObject youWon, gameOver;
    GameObject[] parents;
    /// <summary>
    /// These three lists grow together, one entry per spawned object in the order it appeared. They
    /// keep their contents across NextSpawn calls, so an object is reported only once.
    /// </summary>
    readonly List<Transform> seen = new List<Transform>();
    readonly List<double> spawnTimes = new List<double>();
    readonly List<GameObject> spawnParents = new List<GameObject>();

    void Build(int character, int target)
    {
        PlayerPrefs.SetInt(MyConstants.SELECTED_CHARACTER, character);
        Load("MiniGame-3");
        score = Label("Score");
        youWon = Hidden("YouWon");
        gameOver = Hidden("GameOver");
        GameObject manager = Make("GameManager");
        parents = new[] { Make("Hole1"), Make("Hole2") };
        // The second hole is moved away, so the two parents can be told apart in spawnParents.
        parents[1].transform.position = new Vector3(300, 0, 0);
        var templates = new GameObject[2];
        string[] tags = { "Mini3_Target", "Mini3_NotTarget" };
        for (int i = 0; i < 2; i++)
        {
            templates[i] = Make(tags[i]);
            templates[i].tag = tags[i];
            // Templates sit far below the play area; only the copies spawned under the holes are
            // ever scanned.
            templates[i].transform.position = new Vector3(0, -1000, 0);
            templates[i].AddComponent<M3_HiddenObjects>().gameManager = manager;
        }
        var game = manager.AddComponent<MiniGame3Manager>();
        game.scoreText = score;
        game.timeLeftTxt = Label("TimeLeft");
        game.gameOverPopUp = gameOver;
        game.youWonPopup = youWon;
        game.objectParent = parents;
        game.objectToAppear = templates;
        game.targetScore = target;
    }

    /// <summary>Steps frames, noting each object that pops up, until one with the tag appears.</summary>
    GameObject NextSpawn(string tag)
    {
        // Capped at 5000 frames; if no object with the tag appears by then, null is returned and
        // the caller's GetComponent fails.
        for (int frame = 0; frame < 5000; frame++)
        {
            EngineHost.Step(1);
            foreach (GameObject parent in parents)
                for (int i = 0; i < parent.transform.childCount; i++)
                {
                    Transform t = parent.transform.GetChild(i);
                    if (seen.Contains(t)) continue;
                    seen.Add(t);
                    spawnParents.Add(parent);
                    spawnTimes.Add(Time.time);
                    // Objects with the other tag are still logged before the scan moves on, so
                    // spawnTimes covers every spawn.
                    if (t.gameObject.tag == tag) return t.gameObject;
                }
        }
        return null;
    }

    M3_HiddenObjects Tap(string tag)
    {
        var hidden = NextSpawn(tag).GetComponent<M3_HiddenObjects>();
        // The tap waits 0.1 s after the object appears, and the object is returned so the caller
        // can tap again or check whether it was destroyed.
        Run(0.1f);
        hidden.ObjectPointerDown();
        return hidden;
    }

    [Fact]
    public void ObjectsPopUpEveryTwoSecondsAndTapsScoreUntilAWinAtZero()
    {
        Build(4, 10);
        // Nothing has spawned by 3.9 s. The first object appears between 4.0 and 4.05 s, and each
        // later one exactly 2 s after the last.
        Run(3.9f);
        Assert.All(parents, p => Assert.Equal(0, p.transform.childCount));
        Tap("Mini3_Target");
        Assert.Equal("10 /180", score.text);
        M3_HiddenObjects second = Tap("Mini3_Target");
        Assert.Equal("20 /180", score.text);
        // A non-target costs 10, taking the score from 20 to 10 and turning the text red.
        Tap("Mini3_NotTarget");
        Assert.Equal("10 /180", score.text);
        Assert.Equal(Color.red, score.color);
        Assert.InRange(spawnTimes[0], 4.0, 4.05);
        for (int i = 1; i < spawnTimes.Count; i++) Assert.Equal(2.0, spawnTimes[i] - spawnTimes[i - 1], 2);
        Assert.Contains(parents[0], spawnParents);
        Assert.Contains(parents[1], spawnParents);
        // Unity's overloaded equality makes a destroyed object equal null, so this checks the
        // tapped target was removed.
        Assert.True(second == null);
        // Runs up to 64 s of game time. The final 10 meets the target of 10, so the round is won
        // and GAMEPLAY_5 (character 4 plus one) is saved.
        Run(64f - Time.time);
        Assert.True(youWon.activeSelf);
        Assert.False(gameOver.activeSelf);
        Assert.True(Saved(MyConstants.GAMEPLAY_5));
    }

    [Fact]
    public void ATapCountsOnceTheScoreStopsAtZeroUntappedObjectsSinkAndAShortScoreLoses()
    {
        Build(1, 30);
        M3_HiddenObjects hit = Tap("Mini3_Target");
        // A second tap on the same object adds nothing, so the score stays at 10.
        hit.ObjectPointerDown();
        Assert.Equal("10 /180", score.text);
        Tap("Mini3_NotTarget");
        // The first non-target takes 10 to 0; the second would go below zero and is held at 0.
        Tap("Mini3_NotTarget");
        Assert.Equal("0 /180", score.text);
        GameObject missed = NextSpawn("Mini3_NotTarget");
        // An object left untapped is destroyed within 2.2 s of appearing.
        Run(2.2f);
        Assert.True(missed == null);
        Run(64f - Time.time);
        Assert.True(gameOver.activeSelf);
        Assert.False(youWon.activeSelf || Saved(MyConstants.GAMEPLAY_2));
        // Four seconds after the game over no object is left under either hole, so spawning has
        // stopped.
        Run(4f);
        Assert.All(parents, p => Assert.Equal(0, p.transform.childCount));
    }
}

public class MiniGame4Tests : MiniGameScene
{
    GameObject[] glasses;

    MiniGame4Manager Build(int count, int maxSwitch)
    {
        glasses = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            glasses[i] = Make("glass" + i);
            // Spots are at x = 4i − 2, which is −2, 2 and 6 for three glasses.
            glasses[i].transform.localPosition = new Vector3(4 * i - 2, -50, 0);
        }
        var game = Make("GameManager").AddComponent<MiniGame4Manager>();
        game.glass = glasses;
        game.maxSwitch = maxSwitch;
        Run(0.02f);
        return game;
    }

    void AssertGlassesOnTheirSpots(params float[] xs)
    {
        var found = new List<float>();
        foreach (GameObject g in glasses)
        {
            Assert.Equal(0f, g.transform.localPosition.z);
            Assert.Equal(-50f, g.transform.localPosition.y);
            Assert.Equal(1f, g.transform.localScale.x, 3);
            found.Add(g.transform.localPosition.x);
        }
        // Swaps change which glass stands where, so the x values are sorted before being compared
        // with the spots.
        found.Sort();
        Assert.Equal(xs, found.ToArray());
    }

    [Fact]
    public void KeyAStartsAChainOfMaxSwitchSwapsOfTwoDifferentGlasses()
    {
        Build(3, 4);
        Input.PressKey(KeyCode.A);
        var swaps = new List<List<int>>();
        bool wasMoving = false;
        for (int frame = 0; frame < 800; frame++)
        {
            EngineHost.Step(1);
            var moving = new List<int>();
            for (int i = 0; i < glasses.Length; i++)
                if (iTween.Count(glasses[i]) > 0) moving.Add(i);
            // A swap is counted when some glass starts moving after a frame where none moved. This
            // assumes an idle frame between swaps, each of which moves exactly two glasses.
            if (moving.Count > 0 && !wasMoving) swaps.Add(moving);
            wasMoving = moving.Count > 0;
        }
        Assert.Equal(4, swaps.Count);
        Assert.All(swaps, s => Assert.Equal(2, s.Count));
        // After four swaps every glass is back at rest on one of the original spots.
        AssertGlassesOnTheirSpots(-2, 2, 6);
    }

    [Fact]
    public void KeySReturnsThePickedGlassesSoAnotherSwapCanPickThem()
    {
        Build(2, 1);
        // With two glasses and a maximum of one swap, the first press picks both glasses.
        Input.PressKey(KeyCode.A);
        EngineHost.Step(1);
        Input.PressKey(KeyCode.S);
        EngineHost.Step(1);
        // Both glasses are picked until the swap returns them 0.1 s in; S gives them back at once.
        Input.PressKey(KeyCode.A);
        EngineHost.Step(1);
        Run(0.1f);
        // The second swap has started, so both glasses are tweening again.
        Assert.All(glasses, g => Assert.True(iTween.Count(g) > 0));
    }
}

public class MiniGameSelectionTests : MiniGameScene
{
    [Fact]
    public void ChoosingAMiniGameEndsTheSessionAndLoadsIt()
    {
        // On start the selection scene sets the open event that names it. Choosing a mini-game
        // clears that event and loads the chosen scene.
        Load("MiniGameSelection");
        var selection = Make("Manager").AddComponent<MiniGameSelectionManager>();
        Run(0.02f);
        Assert.Equal("Halloween ER Emer-MiniGameSelection", FlurryAnalyticsCheck.openEvent);
        selection.MiniGameSelected("MiniGame-4");
        Run(0.02f);
        Assert.Null(FlurryAnalyticsCheck.openEvent);
        Assert.Equal("MiniGame-4", Application.loadedLevelName);
    }
}
