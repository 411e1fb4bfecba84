// Operation levels 2 Heart and 3 Kidney (TouchingTools + CollisionDetection): the host builds the
// objects each step looks up, calls the handlers the scene's event triggers call, and delivers the
// tool's collider to the target with SendMessage("OnTriggerEnter2D", ...).
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeartKidneyLevelTests : Scene
{
    TouchingTools tools;
    SoundEffectPlay effects;
    /// <summary>
    /// patient is "character" on level 2 and "shadow" on level 3; targets are parented to it, and
    /// the kidney's ArrowHint is expected to end up under it.
    /// </summary>
    GameObject patient, movingObjects;

    /// <summary>The level's scene as TouchingTools.Start needs it: "GameObject" carries TouchingTools
    /// and RewardScript, the first tray waits off screen, locked.</summary>
    void Host(int level, string scene)
    {
        Application.LoadLevel(scene);
        EngineHost.Step();
        // Set before TouchingTools is added, so it is in place when that component starts.
        StaticVariables.LevelSelect = level;
        effects = SoundEffects();
        Make("Main Camera", typeof(Camera)).tag = "MainCamera";
        tools = Make("GameObject", typeof(RewardScript)).AddComponent<TouchingTools>();
        tools.SparkParticles = Make("SparkParticles", typeof(ParticleSystem));
        // Given an empty array so the kidney blur list is set but holds nothing.
        tools.blurImagesArrayKidney = new GameObject[0];
        Img("ArrowHint", null, typeof(TweenPosition));
        patient = Make(level == 2 ? "character" : "shadow");
        Make("bottomTray");
        Make("FinishToolParticles1", typeof(ParticleSystem));
        movingObjects = Make("movingObjects");
        // The level's first tray, locked by Tray: level 2 takes trayInjection, any other level
        // takes trayPyodine as trayPyodineKidney.
        if (level == 2) tools.trayInjection = Tray("trayInjection");
        else tools.trayPyodineKidney = Tray("trayPyodine");
    }

    static GameObject Img(string name, GameObject parent = null, params Type[] more)
    {
        // Image always comes first, then the extras in order: Img("movingSteple", movingObjects,
        // typeof(BoxCollider2D)) makes an object with Image and BoxCollider2D.
        var types = new Type[more.Length + 1];
        types[0] = typeof(Image);
        more.CopyTo(types, 1);
        return Make(name, parent, types);
    }

    static GameObject Tray(string name)
    {
        GameObject tray = Img(name);
        tray.tag = "NotMove";
        return tray;
    }

    static GameObject Target(string name, GameObject parent = null)
    {
        return Make(name, parent, typeof(BoxCollider2D), typeof(CollisionDetection));
    }

    static RectTransform R(GameObject go) { return (RectTransform)go.transform; }

    static bool Shown(GameObject go) { return go.GetComponent<Image>().enabled; }

    static void Drop(GameObject target, GameObject tool)
    {
        target.SendMessage("OnTriggerEnter2D", tool.GetComponent<BoxCollider2D>());
    }

    /// <summary>Calls a stroke handler once per pointer height, as the scene's drag trigger does.</summary>
    static void Stroke(Action<GameObject> drag, GameObject tool, params float[] heights)
    {
        // Only the height varies and x stays 640. Upward moves and staying put fill nothing in
        // these tests, so 500, 520, 520 leaves the fill at 0 and a following 510 raises it.
        foreach (float y in heights)
        {
            Input.mousePosition = new Vector3(640, y, 0);
            drag(tool);
        }
    }

    /// <summary>The Good Job popup and what RewardScript.ScenePopup reaches for it.</summary>
    static void GoodJobPopup()
    {
        Make("AdsController", typeof(AdsController));
        Img("TransBg").GetComponent<Image>().enabled = false;
        Make("goodJobParticle1", typeof(ParticleEmitter));
        Make("goodJobParticle2", typeof(ParticleEmitter));
        Make("GoodJobPopup");
    }

    void AssertGoodJob(string miniGame)
    {
        Assert.True(Shown(GameObject.Find("TransBg")));
        Assert.True(GameObject.Find("goodJobParticle1").GetComponent<ParticleEmitter>().emit);
        Assert.Contains(effects.levelSuccess, effects.GetComponent<AudioSource>().playedOneShots);
        Assert.True(MyUtils.GetBool(miniGame));
    }

    /// <summary>The stapler with four stitches done, its tray locked by the fourth, and the fifth
    /// stitch point.</summary>
    GameObject Stapler(string trayName)
    {
        // StitchCount holds the number of the next stitch: 5 means four are done, and stapling the
        // fifth moves it to 6.
        StaticVariables.StitchCount = 5;
        Tray(trayName);
        GameObject staple = Img("movingSteple", movingObjects, typeof(BoxCollider2D));
        Img("handle", staple);
        Img("CircleHint", null, typeof(TweenRotation));
        Img("cutImage");
        Target("stichCollider5", patient);
        return staple;
    }

    /// <summary>The stapler is dragged by itself (DragScissorHeart) onto the fifth point.</summary>
    void StapleFifthPoint(GameObject staple)
    {
        // The staple is dragged by itself, not through its tray, then dropped on stichCollider5;
        // the pointer (600, 300) stays set for later drags.
        Input.mousePosition = new Vector3(600, 300, 0);
        tools.DragScissorHeart(R(staple));
        Drop(GameObject.Find("stichCollider5"), staple);
    }

    [Fact]
    public void HeartInjectionDropLocksItsTrayAndTheTapBringsInThePyodine()
    {
        Host(2, "GamePlay2");
        GameObject tray = tools.trayInjection;
        GameObject injection = tools.movingInjectionHeart = Make("movingInjection", movingObjects, typeof(BoxCollider2D));
        injection.SetActive(false);
        GameObject plunger = Make("plunger", injection);
        GameObject point = Target("injectionCollider", patient);
        GameObject pyodine = tools.trayPyodine = Tray("trayPyodine");

        // At 1.1 the tray is still locked, so BeginDrag shows nothing; 0.5 more unlocks it at (70,
        // 95, 0) while the pyodine tray stays locked.
        Run(1.1f);
        tools.BeginDrag(R(tray));
        Assert.False(injection.activeSelf);
        Run(0.5f);
        Assert.Equal("Untagged", tray.tag);
        Assert.Equal(new Vector3(70, 95, 0), tray.transform.localPosition);
        Assert.Equal("NotMove", pyodine.tag);

        tools.BeginDrag(R(tray));
        Assert.True(injection.activeSelf);
        Assert.False(Shown(tray));
        Input.mousePosition = new Vector3(700, 500, 0);
        tools.Drag(R(tray));
        Drop(point, injection);
        tools.EndDrag(R(tray));
        // The drop locks the tray and marks the injection as held; 0.6 later it sits at (103, 774,
        // 0).
        Assert.Equal("NotMove", tray.tag);
        Assert.True(StaticVariables.isInjectionHandle);
        Run(0.6f);
        Assert.Equal(new Vector3(103, 774, 0), injection.transform.localPosition);

        // Tapping the plunger clears the held flag. 2 later the injection is gone, its tray is
        // back at x 717 and the pyodine tray is free at (53, 70, 0).
        tools.InjectionPointerDown(plunger);
        Assert.False(StaticVariables.isInjectionHandle);
        Run(2f);
        Assert.False(injection.activeSelf);
        Assert.True(Shown(tray));
        Assert.Equal(717, tray.transform.localPosition.x);
        Assert.Equal("Untagged", pyodine.tag);
        Assert.Equal(new Vector3(53, 70, 0), pyodine.transform.localPosition);
    }

    [Fact]
    public void HeartFifthStitchBringsInTheTubeWhoseDropEndsTheLevel()
    {
        Host(2, "GamePlay2");
        GoodJobPopup();
        GameObject staple = Stapler("traySteple");
        Make("injectionCollider");
        GameObject tube = Tray("trayTube");
        GameObject movingTube = Img("movingTube", movingObjects, typeof(BoxCollider2D));
        Make("gel", movingTube, typeof(ParticleSystem));
        Img("tubeCap");
        Img("tubeHearteImage");
        GameObject point = Target("tubeHeartCollider", patient);
        Run(0.1f);

        StapleFifthPoint(staple);
        Assert.True(StaticVariables.StitchDone);
        // 3 after the fifth stitch the staple is hidden and the tube tray is free at (38, 66, 0),
        // with the popup still down.
        Run(3f);
        Assert.False(Shown(staple));
        Assert.Equal("Untagged", tube.tag);
        Assert.Equal(new Vector3(38, 66, 0), tube.transform.localPosition);
        Assert.False(Shown(GameObject.Find("TransBg")));

        tools.BeginDrag(R(tube));
        // No pointer is set here, so the drag uses the (600, 300) left by StapleFifthPoint.
        tools.Drag(R(tube));
        Drop(point, movingTube);
        tools.EndDrag(R(tube));
        Assert.Equal("NotMove", tube.tag);
        // 4.2 after the tube's drop it is hidden and the Good Job checks pass for MINI_GAME_2.
        Run(4.2f);
        Assert.False(Shown(movingTube));
        AssertGoodJob(MyConstants.MINI_GAME_2);
    }

    [Fact]
    public void MarkerAndKnifeStrokesFillOnlyWhileThePointerMovesDown()
    {
        Host(2, "GamePlay2");
        tools.trayMarker = Tray("trayMarker");
        GameObject knifeTray = tools.trayKnife = Tray("trayKnife");
        Img("CircleHint", null, typeof(TweenRotation));
        Make("cottonCollider");
        GameObject marker = Img("movingMarker", patient), knife = Img("movingKnife", patient);
        Image line = Img("markerImage").GetComponent<Image>(), cut = Img("cutImage").GetComponent<Image>();
        // Both fills start at 0 so each stroke's effect can be read exactly.
        line.fillAmount = cut.fillAmount = 0;
        Run(0.1f);

        Stroke(tools.markerDrag, marker, 500, 520, 520);
        Assert.Equal(0f, line.fillAmount);
        Stroke(tools.markerDrag, marker, 510);
        // The single downward move of 10 gives 0.008 and moves the marker to local y -3.5.
        Assert.Equal(0.008f, line.fillAmount);
        Assert.Equal(-3.5f, marker.transform.localPosition.y);
        // The knife behaves the same way: 600 to 700 is upward and fills nothing, and 700 to 650
        // gives 0.008.
        Stroke(tools.knifeDrag, knife, 600, 700);
        Assert.Equal(0f, cut.fillAmount);
        Stroke(tools.knifeDrag, knife, 650);
        Assert.Equal(0.008f, cut.fillAmount);

        // 130 more moves of 1 downward each must bring the line to exactly 1, which locks the
        // marker.
        for (int i = 1; i <= 130; i++) Stroke(tools.markerDrag, marker, 510 - i);
        Assert.Equal(1f, line.fillAmount);
        Assert.Equal("NotMove", marker.tag);
        // The knife tray stays locked until the marker finishes; 1.5 later the marker is hidden
        // and the knife tray is free at (26, 95, 0).
        Assert.Equal("NotMove", knifeTray.tag);
        Run(1.5f);
        Assert.False(Shown(marker));
        Assert.Equal("Untagged", knifeTray.tag);
        Assert.Equal(new Vector3(26, 95, 0), knifeTray.transform.localPosition);
    }

    [Fact]
    public void KidneyPyodineStepStainsTheSkinAndBringsInTheCotton()
    {
        Host(3, "GamePlay3");
        GameObject tray = tools.trayPyodineKidney;
        GameObject bottle = Img("movingPyodine", movingObjects, typeof(BoxCollider2D));
        bottle.GetComponent<Image>().enabled = false;
        var drops = Make("drops", bottle, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        Img("pyodineCap");
        GameObject stain = Img("pyodineImage");
        // The stain starts at scale zero and is expected at full scale once the pyodine step ends.
        stain.transform.localScale = Vector3.zero;
        GameObject point = Target("pyodineCollider", patient);
        GameObject cotton = Tray("trayCotton");

        Run(1.6f);
        Assert.Equal("Untagged", tray.tag);
        Assert.Equal(new Vector3(30, 48, 0), tray.transform.localPosition);
        // 1.6 after start the pyodine tray is free at (30, 48, 0) and ArrowHint has moved under
        // the patient.
        Assert.Same(patient.transform, GameObject.Find("ArrowHint").transform.parent);

        tools.BeginDrag(R(tray));
        Assert.True(Shown(bottle));
        Input.mousePosition = new Vector3(700, 500, 0);
        tools.Drag(R(tray));
        Drop(point, bottle);
        tools.EndDrag(R(tray));
        Assert.Equal("NotMove", tray.tag);
        // The drop locks the tray and places the bottle at (34, 598); 0.3 later the drops play.
        Assert.Equal(new Vector2(34, 598), R(bottle).anchoredPosition);
        Run(0.3f);
        Assert.True(drops.isPlaying);

        // 4.2 more ends the step: the stain is full size, the drops have stopped, the bottle is
        // hidden, the tray shows at x 717 and the cotton tray is free at (26, 29, 0).
        Run(4.2f);
        Assert.Equal(Vector3.one, stain.transform.localScale);
        Assert.False(drops.isPlaying);
        Assert.False(Shown(bottle));
        Assert.True(Shown(tray));
        Assert.Equal(717, tray.transform.localPosition.x);
        Assert.Equal("Untagged", cotton.tag);
        Assert.Equal(new Vector3(26, 29, 0), cotton.transform.localPosition);
    }

    [Fact]
    public void KidneyClutchReleasedOffTargetShowsItsTrayAgain()
    {
        Host(3, "GamePlay3");
        tools.trayKnifeZoomKidney = Img("trayKnifeZoom");
        GameObject knife = Img("movingKnifeZoom");
        Image cut = Img("knifeZoomCut").GetComponent<Image>();
        cut.fillAmount = 0.996f;
        Img("ArrowHintZoom", null, typeof(TweenPosition));
        Make("cottonCollider");
        GameObject tray = tools.trayCluchKidney = Tray("trayCluchKidney");
        GameObject clutch1 = Img("movingCluchKidney1", movingObjects, typeof(BoxCollider2D));
        GameObject clutch2 = Img("movingCluchKidney2", movingObjects, typeof(BoxCollider2D));
        clutch1.GetComponent<Image>().enabled = clutch2.GetComponent<Image>().enabled = false;
        GameObject point1 = Target("CluchCollider1");
        // The second clutch target starts off, so only the first can be hit at first.
        Target("CluchCollider2").GetComponent<BoxCollider2D>().enabled = false;
        Run(0.1f);

        // The zoomed knife is one downward move from the end of its cut; an upward move does nothing.
        Stroke(tools.knifeDragZoom, knife, 400, 420);
        Assert.Equal(0.996f, cut.fillAmount);
        Stroke(tools.knifeDragZoom, knife, 410);
        Assert.Equal(1f, cut.fillAmount);
        // Once the cut is full, 1.4 is enough for the clutch tray to be free.
        Run(1.4f);
        Assert.Equal("Untagged", tray.tag);

        tools.BeginDrag(R(tray));
        Assert.True(Shown(clutch1));
        Input.mousePosition = new Vector3(500, 600, 0);
        tools.Drag(R(tray));
        Drop(point1, clutch1);
        tools.EndDrag(R(tray));
        // After the first clutch lands, 0.6 later the tray is free again for the second.
        Assert.True(StaticVariables.cluch1Done);
        Run(0.6f);
        Assert.Equal("Untagged", tray.tag);

        tools.BeginDrag(R(tray));
        Assert.True(Shown(clutch2));
        Assert.False(Shown(tray));
        Input.mousePosition = new Vector3(100, 100, 0);
        tools.Drag(R(tray));
        // Released at (100, 100) without any hit, the second clutch is expected to go back.
        tools.EndDrag(R(tray));
        Run(0.3f);
        Assert.True(Shown(tray));
        Assert.False(Shown(clutch2));
        Assert.True(Shown(clutch1));
        // 0.3 later the tray shows again, the second clutch is hidden at (-13, 36, 0) and the
        // first stays shown.
        Assert.Equal(new Vector3(-13, 36, 0), clutch2.transform.localPosition);
    }

    [Fact]
    public void KidneyFifthMainStitchEndsTheLevel()
    {
        Host(3, "GamePlay3");
        GoodJobPopup();
        GameObject staple = Stapler("trayStaple");
        Run(0.1f);

        StapleFifthPoint(staple);
        Assert.True(StaticVariables.StitchDone);
        // The stapling locks trayStaple at once. 2.7 later the count is 6, the cut shows sprite
        // cut-5, the staple is hidden, the tray shows again and the level ends.
        Assert.Equal("NotMove", GameObject.Find("trayStaple").tag);
        Run(2.7f);
        Assert.Equal(6, StaticVariables.StitchCount);
        Assert.Equal("cut-5", GameObject.Find("cutImage").GetComponent<Image>().sprite.name);
        Assert.False(Shown(staple));
        Assert.True(Shown(GameObject.Find("trayStaple")));
        AssertGoodJob(MyConstants.MINI_GAME_3);
    }
}
