// Operation levels 5 Brain and 6 Eye (jobs 13 and 14): TouchTools2 on "ControllerObject" takes the
// trays' drag events, the targets' CollisionCheck takes the trigger messages the host delivers (the
// argument is the tool's collider), ToolMove takes the trimmers' mouse messages.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Shared scene for levels 5 and 6. StartUp must come first, since Carry and Release go through the
/// tools field it fills and tests read played one-shots from effects.
/// </summary>
public abstract class BrainEyeScene : Scene
{
    protected TouchTools2 tools;
    protected SoundEffectPlay effects;

    /// <summary>What every TouchTools2 level looks up at start; returns "ControllerObject".</summary>
    protected GameObject StartUp(int level, GameObject tool1)
    {
        // Set before TouchTools2 is added, so the level number is already in place when that
        // component starts.
        StaticVariables.LevelSelect = level;
        effects = SoundEffects();
        Make("Main Camera", typeof(Camera)).tag = "MainCamera";
        Make("GamePlay1BottomBar");
        GameObject controller = Make("ControllerObject");
        tools = controller.AddComponent<TouchTools2>();
        // Tool1 is what the level unlocks first: a NotMove tag here is expected to read Untagged
        // about two seconds after start, as the trimmer and tissue tests check at 2.02 and 2.28.
        tools.Tool1 = tool1;
        tools.SparkParticles = Make("SparkParticles", typeof(ParticleSystem));
        return controller;
    }

    /// <summary>RewardScript on the controller and what its ScenePopup looks up; returns TransBg,
    /// which the popup shows.</summary>
    protected static Image GoodJob(GameObject controller)
    {
        controller.AddComponent<RewardScript>();
        Make("Ads", typeof(AdsController));
        Make("GoodJobPopup");
        Make("goodJobParticle1", typeof(ParticleEmitter));
        Make("goodJobParticle2", typeof(ParticleEmitter));
        return Img("TransBg");
    }

    /// <summary>
    /// Images start disabled by default so a test can see that a step showed them; hints and the
    /// face, which the level expects visible, pass true.
    /// </summary>
    protected static Image Img(string name, bool enabled = false, GameObject parent = null)
    {
        var image = Make(name, parent, typeof(Image)).GetComponent<Image>();
        image.enabled = enabled;
        return image;
    }

    /// <summary>The tray's event trigger: BeginDrag, then one Drag to the screen point.</summary>
    protected void Carry(GameObject tray, float x, float y)
    {
        tools.BeginDrag((RectTransform)tray.transform);
        // Set between BeginDrag and Drag because the drag reads the pointer position; the tray's
        // tool is picked before it is moved.
        Input.mousePosition = new Vector3(x, y, 0);
        tools.Drag((RectTransform)tray.transform);
    }

    protected void Release(GameObject tray) { tools.EndDrag((RectTransform)tray.transform); }

    /// <summary>
    /// Passes the tool's Collider2D as the message argument, as the engine does for trigger
    /// handlers; OnTriggerStay2D can be sent instead to act as one frame of continued contact.
    /// </summary>
    protected static void Hit(GameObject target, GameObject tool, string message = "OnTriggerEnter2D")
    {
        target.SendMessage(message, tool.GetComponent<Collider2D>());
    }

    /// <summary>
    /// A target is armed while its BoxCollider2D is enabled; use this only while the collider
    /// exists, since finished steps can remove it, which tests check with GetComponent instead.
    /// </summary>
    protected static bool Armed(GameObject target) { return target.GetComponent<BoxCollider2D>().enabled; }
}

public class BrainLevelTests : BrainEyeScene
{
    [Fact]
    public void CombLetGoReturnsToItsTraySpotWithItsTraySprite()
    {
        Make("Main Camera", typeof(Camera)).tag = "MainCamera";
        Make("SparkParticles", typeof(ParticleSystem));
        GameObject comb = Make("CombMove", typeof(SpriteRenderer), typeof(ToolMove));
        // The comb's home spot, (-1.5, -3, 0), is where it is expected to be again after the
        // release.
        comb.transform.localPosition = new Vector3(-1.5f, -3f, 0);
        var move = comb.GetComponent<ToolMove>();
        move.CombSpr = new Sprite();
        move.CombTray = new Sprite();
        Run(0.1f);

        comb.SendMessage("OnMouseDown");
        Assert.Same(move.CombSpr, comb.GetComponent<SpriteRenderer>().sprite);
        Input.mousePosition = new Vector3(700, 500, 0);
        comb.SendMessage("OnMouseDrag");
        comb.SendMessage("OnMouseUp");
        // After 0.3 the comb has gone back: its sprite is CombTray again, not the CombSpr shown
        // while held.
        Run(0.3f);
        Assert.Same(move.CombTray, comb.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(new Vector3(-1.5f, -3f, 0), comb.transform.localPosition);
    }

    [Fact]
    public void TrimmerCountsNineHeadSpotsThenTheSecondTrimmerComesIn()
    {
        GameObject trimmer = Make("TrimmerMove", typeof(SpriteRenderer), typeof(ToolMove));
        trimmer.tag = "NotMove";
        // Only the blade child has the collider the head spots receive; it is removed once nine
        // spots are counted.
        GameObject blade = Make("TrimmerImage", trimmer, typeof(BoxCollider2D));
        StartUp(5, trimmer);
        AudioSource sound = Make("TrimmerSound", typeof(AudioSource)).GetComponent<AudioSource>();
        GameObject character = Make("Character", typeof(BoxCollider2D));
        character.AddComponent<CollisionCheck>().circle = new Sprite();
        GameObject bites = Make("Bites");
        var heads = new GameObject[12];
        // Twelve spots are made but nine end the step, so spots 10 to 12 only matter for the
        // closing check that all twelve are rearmed.
        for (int i = 0; i < 12; i++) heads[i] = Make("HeadColl" + (i + 1), typeof(BoxCollider2D), typeof(CollisionCheck));
        GameObject hairs = Make("Hairs", typeof(SpriteRenderer));
        // The second trimmer waits at x 8 and is expected to have slid in to x 0.25 after the
        // first one returns.
        GameObject trimmer2 = Make("TrimmerMove2");
        trimmer2.transform.localPosition = new Vector3(8f, -2.98f, 0);

        Run(2.02f);
        Assert.Equal("Untagged", trimmer.tag);
        trimmer.SendMessage("OnMouseDown");
        Assert.True(sound.isPlaying);
        Input.mousePosition = new Vector3(700, 500, 0);
        trimmer.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(60, 140, 10), trimmer.transform.position);

        // As the engine does on each spot: Enter on first contact, then Stay every physics frame
        // (on the spot while its collider is on, and on the character under the trimmer). A spot
        // counts once, on Enter; its Stay must not count it again.
        for (int i = 0; i < 9; i++)
        {
            Hit(heads[i], blade);
            Hit(heads[i], blade, "OnTriggerStay2D");
            Hit(character, blade, "OnTriggerStay2D");
            Assert.False(Armed(heads[i]));
            // After the eighth spot the count is 8 and the sound still plays; the ninth Enter
            // finishes the step.
            if (i == 7) Assert.Equal(8, StaticVariables.HeadCollisionCount);
            if (i == 7) Assert.True(sound.isPlaying);
            EngineHost.Step();
        }
        // Nine counted spots reset the count to 0, stop the trimmer sound, lock the trimmer and
        // remove the blade's collider.
        Assert.Equal(0, StaticVariables.HeadCollisionCount);
        Assert.False(sound.isPlaying);
        Assert.Equal("NotMove", trimmer.tag);
        Assert.Null(blade.GetComponent<BoxCollider2D>());
        // One bite per counted spot; the first sits at the blade's position and has sortingOrder
        // 9.
        Assert.Equal(9, bites.transform.childCount);
        Transform bite = bites.transform.GetChild(0);
        Assert.Equal(blade.transform.position, bite.position);
        Assert.Equal(9, bite.GetComponent<SpriteRenderer>().sortingOrder);

        trimmer.SendMessage("OnMouseUp");
        // 1.6 after the release the trimmer is back at x 8, the hair image is hidden, Bites is
        // gone and every head spot is armed for the second trimmer.
        Run(1.6f);
        Assert.Equal(8f, trimmer.transform.localPosition.x, 3);
        Assert.False(hairs.GetComponent<SpriteRenderer>().enabled);
        Assert.True(bites == null);
        Assert.Equal(0.25f, trimmer2.transform.localPosition.x, 3);
        Assert.All(heads, head => Assert.True(Armed(head)));
    }

    [Fact]
    public void ThirteenthStapleRearmsTheTrayAndTheFourteenthShowsGoodJob()
    {
        GameObject controller = StartUp(5, Make("TrimmerMove", typeof(SpriteRenderer)));
        Image transBg = GoodJob(controller);
        GameObject tray = Make("StepleTray", typeof(Image));
        Make("StepleHead", tray, typeof(Image));
        Image staple = Img("movingSteple");
        staple.gameObject.AddComponent<BoxCollider2D>();
        Img("movingStepleHead", false, staple.gameObject);
        var spots = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            spots[i] = Img("Sew" + (13 + i)).gameObject;
            spots[i].AddComponent<BoxCollider2D>();
            spots[i].AddComponent<CollisionCheck>();
            Img("SewHint" + (13 + i), true);
        }
        // Twelve stitches already done, so the two drops below are the 13th and 14th and the count
        // is expected to read 13, then 14.
        StaticVariables.StichesCount = 12;
        EngineHost.Step();

        for (int i = 0; i < 2; i++)
        {
            Carry(tray, 700, 300);
            Assert.True(staple.enabled);
            Assert.False(tray.GetComponent<Image>().enabled);
            Hit(spots[i], staple.gameObject);
            Assert.Equal("NotMove", tray.tag);
            Release(tray);
            Run(1.8f);
            Assert.Equal(13 + i, StaticVariables.StichesCount);
            Assert.True(spots[i].GetComponent<Image>().enabled);
            Assert.False(GameObject.Find("SewHint" + (13 + i)).GetComponent<Image>().enabled);
            Assert.False(staple.enabled);
            Assert.True(tray.GetComponent<Image>().enabled);
            // The tray is unlocked again only after the 13th staple; after the 14th it stays
            // NotMove while the level ends.
            if (i == 0) Assert.Equal("Untagged", tray.tag);
            Assert.False(transBg.enabled);
        }
        // 0.5 more shows TransBg with the tray locked and moved to x 800; 0.35 after that
        // levelSuccess has played.
        Run(0.5f);
        Assert.True(transBg.enabled);
        Assert.Equal("NotMove", tray.tag);
        Assert.Equal(800f, tray.transform.localPosition.x, 1);
        Run(0.35f);
        Assert.Contains(effects.levelSuccess, effects.GetComponent<AudioSource>().playedOneShots);
    }
}

public class EyeLevelTests : BrainEyeScene
{
    _FaceExpressions face;

    GameObject EyeStartUp(GameObject tool1)
    {
        GameObject controller = StartUp(6, tool1);
        Img("waterLeft");
        Img("waterRight");
        Img("arrowHint1");
        Img("arrowHint2");
        face = Img("Face", true).gameObject.AddComponent<_FaceExpressions>();
        face.face = face.GetComponent<Image>();
        // usualFace and the shown sprite are the same new Sprite, so Assert.Same can tell it apart
        // from smileFace and sadFace.
        face.usualFace = face.face.sprite = new Sprite();
        face.smileFace = new Sprite();
        face.sadFace = new Sprite();
        return controller;
    }

    static Image Find(string name) { return GameObject.Find(name).GetComponent<Image>(); }

    [Fact]
    public void WaterHintAndSadFaceComeAfterStartThenTwentyWipesClearTheWater()
    {
        GameObject tissueTray = Make("TissueTray", typeof(Image));
        tissueTray.tag = "NotMove";
        EyeStartUp(tissueTray);
        GameObject tissue = Img("movingTissue").gameObject;
        tissue.AddComponent<BoxCollider2D>();
        GameObject water = Make("EyeWater", typeof(Image), typeof(BoxCollider2D), typeof(CollisionCheck));
        Make("Particles2", typeof(ParticleSystem));
        GameObject dropperTray = Make("DropperTray", typeof(Image));
        dropperTray.tag = "NotMove";

        // By 2.28 the left water shows, the right is fully transparent, the tissue tray is free
        // and the face is usual. 0.04 more brings both arrow hints and the sad face, and 1 more
        // brings back the usual face with the left water visible.
        Run(2.28f);
        Assert.True(Find("waterLeft").enabled);
        Assert.Equal(0f, Find("waterRight").drawnAlpha);
        Assert.Equal("Untagged", tissueTray.tag);
        Assert.False(Find("arrowHint1").enabled);
        Assert.Same(face.usualFace, face.face.sprite);
        Run(0.04f);
        Assert.True(Find("arrowHint1").enabled);
        Assert.True(Find("arrowHint2").enabled);
        Assert.Same(face.sadFace, face.face.sprite);
        Run(1f);
        Assert.Same(face.usualFace, face.face.sprite);
        Assert.True(Find("waterLeft").drawnAlpha > 0f);

        Carry(tissueTray, 640, 360);
        Assert.True(tissue.GetComponent<Image>().enabled);
        int wipes = 0;
        // Wipes until EyeWater's collider turns off, capped at 30 so a step that never finishes
        // fails on the count instead of looping; exactly 20 wipes are expected.
        while (Armed(water) && wipes < 30) { Hit(water, tissue); wipes++; }
        Assert.Equal(20, wipes);
        Assert.Equal(1f, StaticVariables.CottonAlpha);
        Assert.False(Find("arrowHint1").enabled);
        Assert.Equal("NotMove", tissueTray.tag);
        Release(tissueTray);
        // 2 after the release the tissue is hidden, the tray has moved to x 800, the second arrow
        // hint shows and the dropper tray is free.
        Run(2f);
        Assert.False(tissue.GetComponent<Image>().enabled);
        Assert.Equal(800f, tissueTray.transform.localPosition.x, 1);
        Assert.True(Find("arrowHint2").enabled);
        Assert.Equal("Untagged", dropperTray.tag);
    }

    [Fact]
    public void WrongLensGoesBackAndTheTestedOneIsFitted()
    {
        EyeStartUp(Img("TissueTray").gameObject);
        var lenses = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            lenses[i] = Make("Lens" + (i + 1), typeof(Image), typeof(BoxCollider2D));
            // Lenses stack at y 285 - 140 * i: 285, 145, 5, -135, -275. Lens2 is at 145 and Lens4
            // at -135, the spots they are expected back at.
            lenses[i].transform.localPosition = new Vector3(0, 285 - 140 * i, 0);
        }
        GameObject leftGlass = Make("LeftGlassColl", typeof(BoxCollider2D), typeof(CollisionCheck));
        GameObject rightGlass = Make("RightGlassColl", typeof(BoxCollider2D));
        rightGlass.GetComponent<BoxCollider2D>().enabled = false;
        Image board = Img("wordsBoard");
        Make("SideTray2");
        GameObject machine = Make("machine");
        GameObject machine2 = Make("machine2");
        // machine2 starts at x -800; once the left glass is done, machine is expected at x 800 and
        // machine2 at -60.
        machine2.transform.localPosition = new Vector3(-800, 160, 0);
        EngineHost.Step();

        Carry(lenses[1], 900, 400);
        Hit(leftGlass, lenses[1]);
        Release(lenses[1]);
        // Released on the left glass, the wrong lens sits at (308, 109) and the board shows. 1.6
        // later the EyeLens sound has played and the lens is back at its tray spot (0, 145),
        // scaled to 0.8 and locked.
        Assert.Equal(new Vector2(308, 109), ((RectTransform)lenses[1].transform).anchoredPosition);
        Assert.True(board.enabled);
        Run(1.6f);
        Assert.Contains(effects.EyeLens, effects.GetComponent<AudioSource>().playedOneShots);
        Assert.Equal(new Vector2(0, 145), ((RectTransform)lenses[1].transform).anchoredPosition);
        Assert.Equal(0.8f, lenses[1].transform.localScale.x, 3);
        Assert.Equal("NotMove", lenses[1].tag);
        Carry(lenses[1], 100, 100);
        Release(lenses[1]);
        Assert.Equal(new Vector2(0, 145), ((RectTransform)lenses[1].transform).anchoredPosition);
        Assert.NotEqual("board_3", board.sprite.name);
        Assert.True(Armed(leftGlass));

        Carry(lenses[3], 900, 400);
        Hit(leftGlass, lenses[3]);
        Release(lenses[3]);
        // Lens4 is the one fitted: the board turns to board_3 right at the release.
        Assert.Equal("board_3", board.sprite.name);
        Run(2.6f);
        Assert.True(StaticVariables.LeftEyeTest);
        Assert.Null(leftGlass.GetComponent<BoxCollider2D>());
        Assert.Equal(new Vector2(0, -135), ((RectTransform)lenses[3].transform).anchoredPosition);
        Assert.Same(face.smileFace, face.face.sprite);
        // 2.8 more hides the board, unlocks every lens with its collider off, arms the right glass
        // and slides both machines; EyeGlassTestNo is checked only for its range 1 to 5.
        Run(2.8f);
        Assert.False(board.enabled);
        Assert.All(lenses, lens => Assert.Equal("Untagged", lens.tag));
        Assert.All(lenses, lens => Assert.False(Armed(lens)));
        Assert.True(Armed(rightGlass));
        Assert.InRange(StaticVariables.EyeGlassTestNo, 1, 5);
        Assert.Equal(800f, machine.transform.localPosition.x, 1);
        Assert.Equal(-60f, machine2.transform.localPosition.x, 1);
    }

    [Fact]
    public void FirstLaserPassTurnsToTheLeftEyeAndTheSecondShowsGoodJob()
    {
        Image transBg = GoodJob(EyeStartUp(Img("TissueTray").gameObject));
        GameObject laserTray = Img("Laser-Tray", true).gameObject;
        GameObject laser = Img("LaserTool").gameObject;
        laser.AddComponent<BoxCollider2D>();
        Make("LaserBeam", laser, typeof(ParticleSystem));
        AudioSource laserSound = Make("LaserSound", typeof(AudioSource)).GetComponent<AudioSource>();
        GameObject layer = Make("Eye_layer", typeof(Image), typeof(BoxCollider2D), typeof(CollisionCheck));
        foreach (string name in new[] { "EyeCatcher1", "EyeCatcher2", "Eye", "Eyebrow", "EyeShine", "Eyedirt1", "Eyedirt2", "Canvas", "ZoomScreen" })
            Make(name);
        foreach (string name in new[] { "ShowerDirt", "BlackBg", "TweezerTray", "ShowerTray" }) Img(name);
        Button catcher = Make("Eye-CatcherTray", typeof(Image), typeof(Button)).GetComponent<Button>();
        catcher.interactable = false;
        EngineHost.Step();

        for (int pass = 0; pass < 2; pass++)
        {
            Carry(laserTray, 640, 360);
            Assert.True(laserSound.isPlaying);
            int frames = 0;
            // Each frame sends one Stay and steps the engine until Eye_layer's collider turns off,
            // capped at 200; exactly 101 frames are expected, with the laser sound playing until
            // then.
            while (Armed(layer) && frames < 200) { Hit(layer, laser, "OnTriggerStay2D"); EngineHost.Step(); frames++; }
            Assert.Equal(101, frames);
            Assert.False(laserSound.isPlaying);
            Assert.Equal("NotMove", laserTray.tag);
            Release(laserTray);
            Run(2.4f);
            // The first pass treats the right eye only and shows no popup; the second treats the
            // left as well and shows TransBg.
            Assert.True(StaticVariables.RightEyeTreated);
            Assert.Equal(pass == 1, StaticVariables.LeftEyeTreated);
            Assert.Equal(pass == 1, transBg.enabled);
            Assert.Equal(-1f, GameObject.Find("Eye").transform.localScale.x);
            Assert.True(catcher.interactable);
            // The zoom steps 8-10 for the left eye end as the shower's MoveBack does: the layer
            // takes the laser again and the laser tray is unlocked.
            layer.GetComponent<BoxCollider2D>().enabled = true;
            laserTray.tag = "Untagged";
        }
    }
}
