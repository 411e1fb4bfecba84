// Operation levels 1 (Knee) and 4 (Elbow): TouchTools2 on "ControllerObject" takes the tray drags,
// CollisionCheck on each target takes the trigger the host delivers, and the last staple sends
// ScenePopup(GoodJobPopup) to the RewardScript beside TouchTools2.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KneeElbowLevelTests : Scene
{
    TouchTools2 tools;
    SoundEffectPlay effects;
    ParticleSystem sparks;

    /// <summary>The objects the level looks up for its start, the bottle and cotton steps, the
    /// staple step on the given Sew targets and the Good Job popup. Trays start locked.</summary>
    void Build(int level, string scene, params int[] sews)
    {
        // LevelSelect is set before the scene loads and long before TouchTools2 is added.
        StaticVariables.LevelSelect = level;
        Application.LoadLevel(scene);
        EngineHost.Step(1);
        Make("Main Camera", typeof(Camera)).tag = "MainCamera";
        effects = SoundEffects();
        Make("AdsController", typeof(AdsController));
        Make("GamePlay1BottomBar");
        sparks = Make("SparkParticles", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        Make("Particles2", typeof(ParticleSystem));
        foreach (string name in new[] { "BottleTray", "CottonTray", "MarkerTray" })
            Make(name, typeof(Image)).tag = "NotMove";
        foreach (string name in new[] { "movingBottle", "movingCotton", "movingSteple" })
            Make(name, typeof(Image), typeof(BoxCollider2D)).GetComponent<Image>().enabled = false;
        Make("pour", GameObject.Find("movingBottle"), typeof(ParticleSystem));
        foreach (string name in new[] { "cap", "arrowHint", "circleHint", "TransBg" })
            Make(name, typeof(Image)).GetComponent<Image>().enabled = name == "arrowHint";
        Make("BottleColl", typeof(BoxCollider2D), typeof(CollisionCheck));
        // medicine starts at scale zero; the bottle step is expected to grow it to one.
        Make("medicine", typeof(Image), typeof(BoxCollider2D), typeof(CollisionCheck)).transform.localScale = Vector3.zero;
        // The staple tray has been slid in, unlocked, by the closing clip step.
        Make("head", Make("StepleTray", typeof(Image)), typeof(Image));
        // A second "head", under the moving staple and hidden, separate from the tray's head made
        // just above.
        Make("head", GameObject.Find("movingSteple"), typeof(Image)).GetComponent<Image>().enabled = false;
        foreach (int i in sews)
        {
            // Each Sew target starts hidden with its hint shown; the staple that lands on it swaps
            // the two.
            Make("Sew" + i, typeof(Image), typeof(BoxCollider2D), typeof(CollisionCheck)).GetComponent<Image>().enabled = false;
            Make("SewHint" + i, typeof(Image));
        }
        Make("GoodJobPopup");
        Make("goodJobParticle1", typeof(ParticleEmitter));
        Make("goodJobParticle2", typeof(ParticleEmitter));

        // RewardScript goes on the controller first so TouchTools2 sits beside it, where the last
        // staple's popup message is sent.
        var controller = Make("ControllerObject", typeof(RewardScript));
        tools = controller.AddComponent<TouchTools2>();
        tools.Tool1 = GameObject.Find("BottleTray");
        tools.SparkParticles = sparks.gameObject;
    }

    static GameObject Find(string name) { return GameObject.Find(name); }
    static Image Img(string name) { return Find(name).GetComponent<Image>(); }
    static RectTransform Rect(string name) { return (RectTransform)Find(name).transform; }
    AudioSource Speaker { get { return effects.GetComponent<AudioSource>(); } }

    /// <summary>The engine's trigger: only while both colliders are there and on. One frame runs.</summary>
    static bool Touch(string target, string tool)
    {
        var targetCollider = Find(target).GetComponent<BoxCollider2D>();
        var toolCollider = Find(tool).GetComponent<BoxCollider2D>();
        // The target's collider is checked for null because finished steps remove it, as with
        // BottleColl; the tools' colliders are only switched off in these tests.
        bool met = targetCollider != null && targetCollider.enabled && toolCollider.enabled;
        if (met) Find(target).SendMessage("OnTriggerEnter2D", toolCollider);
        EngineHost.Step(1);
        return met;
    }

    /// <summary>Picks the tool from its tray, carries it over the target and lets go.</summary>
    void Carry(string tray, string target, string tool)
    {
        tools.BeginDrag(Rect(tray));
        // Every carry uses the same pointer, and the touch must succeed or the test fails here.
        Input.mousePosition = new Vector3(700, 300, 0);
        tools.Drag(Rect(tray));
        Assert.True(Touch(target, tool));
        tools.EndDrag(Rect(tray));
    }

    /// <summary>The Good Job popup has scaled in: the RewardScript's receiver played the success
    /// sound and saved the level's mini-game unlocked.</summary>
    void AssertGoodJob(string miniGameKey)
    {
        Assert.True(Img("TransBg").enabled);
        Assert.Contains(effects.levelSuccess, Speaker.playedOneShots);
        Assert.Equal(1, PlayerPrefs.GetInt(miniGameKey));
    }

    [Fact]
    public void KneeUnlocksTheBottleThenBottleAndCottonStepsAndTheFifteenthStapleEndsIt()
    {
        Build(1, "GamePlay1", 15);
        // At 1.9 the bottle tray is still locked, so BeginDrag shows no bottle; 0.2 more unlocks
        // it with sparks under the bottom bar and the finish sound played.
        Run(1.9f);
        tools.BeginDrag(Rect("BottleTray"));
        Assert.False(Img("movingBottle").enabled);
        tools.EndDrag(Rect("BottleTray"));
        Run(0.2f);
        Assert.Equal("Untagged", Find("BottleTray").tag);
        Assert.True(sparks.isPlaying);
        Assert.Equal(Find("GamePlay1BottomBar").transform, sparks.transform.parent);
        Assert.Contains(effects.finishToolParticle, Speaker.playedOneShots);

        Carry("BottleTray", "BottleColl", "movingBottle");
        Assert.False(Img("arrowHint").enabled);
        Assert.Equal("NotMove", Find("BottleTray").tag);
        // In the Knee level the bottle step removes BottleColl and turns off the bottle's own
        // collider.
        Assert.Null(Find("BottleColl").GetComponent<BoxCollider2D>());
        Assert.False(Find("movingBottle").GetComponent<BoxCollider2D>().enabled);
        // 5 later the ointment sound has played, medicine is at full scale, the bottle tray is at
        // x 800 and the cotton tray is free.
        Run(5f);
        Assert.Contains(effects.oitment, Speaker.playedOneShots);
        Assert.Equal(Vector3.one, Find("medicine").transform.localScale);
        Assert.Equal(800f, Find("BottleTray").transform.localPosition.x);
        Assert.True(Img("arrowHint").enabled);
        Assert.Equal("Untagged", Find("CottonTray").tag);

        tools.BeginDrag(Rect("CottonTray"));
        // Each pass predicts CottonAlpha 0.05 lower. The touch that brings it to 0.7 or below ends
        // the step and puts it back to 1; otherwise the medicine's alpha follows it. From 1 that
        // runs 0.95, 0.9 and so on down to about 0.7.
        while (Find("CottonTray").tag != "NotMove")
        {
            float alpha = StaticVariables.CottonAlpha - 0.05f;
            Assert.True(Touch("medicine", "movingCotton"));
            bool done = Find("CottonTray").tag == "NotMove";
            Assert.Equal(alpha <= 0.7f, done);
            Assert.Equal(done ? 1f : alpha, StaticVariables.CottonAlpha);
            if (!done) Assert.Equal(alpha, Img("medicine").drawnAlpha);
        }
        Assert.False(Img("arrowHint").enabled);
        // With the step done the medicine no longer takes the cotton.
        Assert.False(Touch("medicine", "movingCotton"));
        tools.EndDrag(Rect("CottonTray"));
        Run(2f);
        Assert.Contains(effects.tissue, Speaker.playedOneShots);
        Assert.Equal(0f, Img("medicine").drawnAlpha);
        Assert.True(Img("circleHint").enabled);
        Assert.Equal("Untagged", Find("MarkerTray").tag);

        // 14 done, so this staple is the 15th, the one Sew15 was built for.
        StaticVariables.StichesCount = 14;
        Carry("StepleTray", "Sew15", "movingSteple");
        Assert.Equal(15, StaticVariables.StichesCount);
        Run(1.6f);
        Assert.False(Img("SewHint15").enabled);
        Assert.True(Img("Sew15").enabled);
        // 1.6 after the staple the spot and hint have swapped but the popup is not up; 1 more and
        // it is.
        Assert.False(Img("TransBg").enabled);
        Run(1f);
        AssertGoodJob(MyConstants.MINI_GAME_1);
        Assert.Equal("NotMove", Find("StepleTray").tag);
        Assert.Equal(800f, Find("StepleTray").transform.localPosition.x);
    }

    [Fact]
    public void ElbowBottleStepKeepsTheBottleColliderAndOnlyTheTwelfthStapleEndsIt()
    {
        Build(4, "GamePlay4", 11, 12);
        Run(2.1f);
        Carry("BottleTray", "BottleColl", "movingBottle");
        Assert.Equal("NotMove", Find("BottleTray").tag);
        // Unlike the Knee level, Elbow keeps the bottle's collider on and leaves the bottle at
        // (32, -10).
        Assert.True(Find("movingBottle").GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(new Vector2(32, -10), Rect("movingBottle").anchoredPosition);
        Run(5f);
        Assert.Equal("Untagged", Find("CottonTray").tag);

        // 10 done, so Sew11 is the 11th and does not end the level; 2 later the tray is free and
        // shown again with no popup.
        StaticVariables.StichesCount = 10;
        Carry("StepleTray", "Sew11", "movingSteple");
        Run(2f);
        Assert.Equal(11, StaticVariables.StichesCount);
        Assert.Equal("Untagged", Find("StepleTray").tag);
        Assert.True(Img("StepleTray").enabled);
        Assert.False(Img("TransBg").enabled);

        Carry("StepleTray", "Sew12", "movingSteple");
        Run(2.6f);
        AssertGoodJob(MyConstants.MINI_GAME_4);
        // Only this level's mini-game key is saved.
        Assert.Equal(0, PlayerPrefs.GetInt(MyConstants.MINI_GAME_1));
    }

    [Fact]
    public void MissedDropSendsTheToolBackAndShowsItsTrayWhileASecondTrayWaits()
    {
        Build(1, "GamePlay1");
        Run(2.1f);
        // Unlocked by hand so a second tray is free while the bottle is held.
        Find("CottonTray").tag = "Untagged";
        tools.BeginDrag(Rect("BottleTray"));
        Input.mousePosition = new Vector3(900, 100, 0);
        tools.Drag(Rect("BottleTray"));
        // The pointer at (900, 100) puts the bottle at world (260, -260, 10).
        Assert.Equal(new Vector3(260, -260, 10), Find("movingBottle").transform.position);
        Assert.False(Img("BottleTray").enabled);
        // Starting a second drag mid-carry picks nothing: the cotton tray stays shown, its tool
        // stays hidden and no sparks play.
        tools.BeginDrag(Rect("CottonTray"));
        Assert.True(Img("CottonTray").enabled);
        Assert.False(Img("movingCotton").enabled);
        Assert.False(sparks.isPlaying);

        tools.EndDrag(Rect("BottleTray"));
        Run(0.6f);
        // Released with no touch, 0.6 later the bottle is back at (16, -495) and hidden with its
        // cap. Its tray shows and is free, sparks play, and BottleColl is still armed.
        Assert.Equal(new Vector2(16, -495), Rect("movingBottle").anchoredPosition);
        Assert.False(Img("movingBottle").enabled);
        Assert.False(Img("cap").enabled);
        Assert.True(Img("BottleTray").enabled);
        Assert.True(sparks.isPlaying);
        Assert.Equal("Untagged", Find("BottleTray").tag);
        Assert.True(Find("BottleColl").GetComponent<BoxCollider2D>().enabled);

        // The returned bottle can be picked again.
        tools.BeginDrag(Rect("BottleTray"));
        Assert.True(Img("movingBottle").enabled);
    }
}
