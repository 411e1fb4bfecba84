/*
 * Reacts to 2D trigger overlaps between named UI objects and runs timed coroutine sequences that
 * slide trays, show or hide hint images, play tool animations and swap sprites. Objects are found
 * with GameObject.Find by exact name, which returns null for a missing or inactive object, so a
 * renamed or disabled scene object makes the following GetComponent call throw. Progress shared
 * between steps and levels, such as fade alphas, eye-test flags and the selected level, lives in
 * StaticVariables fields. The sequences chain to each other through StartCoroutine with
 * method-name strings such as "MoveBack", so those names are resolved at runtime, not at compile
 * time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public partial class CollisionCheck : MonoBehaviour {
    /// <summary>
    /// Unity calls this on every physics step while this object's trigger overlaps collisionObject,
    /// so each branch below runs once per step and not once per contact.
    /// </summary>
    void OnTriggerStay2D(Collider2D collisionObject)
    {
        print("GameObject:" + gameObject.name + "CollidingObject:" + collisionObject.name);
        // A branch is chosen from the names of both objects, and the first match wins; any other
        // pair of names does nothing beyond the log line.
        if (gameObject.name == "Eye_layer" && collisionObject.name == "LaserTool")
        {
            if (StaticVariables.EyeLayerAlpha > 0.0f)
            {
                // Each overlapping step removes 0.01, so a full layer at 1.0 is cleared after
                // about 100 physics steps of continuous contact.
                StaticVariables.EyeLayerAlpha -= 0.01f;
                print(StaticVariables.EyeLayerAlpha);
                // A zero duration makes CrossFadeAlpha apply the new alpha at once, and the final
                // true lets it ignore Time.timeScale.
                gameObject.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(StaticVariables.EyeLayerAlpha, 0.0f, true);
                if (StaticVariables.EyeLayerAlpha <= 0.0f)
                {
                    // The alpha is static, so it is set back to 1.0 here to let the next use of
                    // this step start from a fully visible layer.
                    StaticVariables.EyeLayerAlpha = 1.0f;
                    GameObject.Find("LaserSound").GetComponent<AudioSource>().Stop();
                    // Disabling this collider ends the stay callbacks, so the finishing block runs
                    // only once per cleared layer.
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    collisionObject.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                    // The tool is tweened over 0.25 s to the local position (165, -528); the tray
                    // is tagged "NotMove" and then MoveBack runs on the tool.
                    iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(165f, -528f, 0f), "time", 0.25, "islocal", true));
                    GameObject.Find("Laser-Tray").tag = "NotMove";
                    // "MoveBack" is looked up by name on this component at runtime, so renaming
                    // that coroutine breaks this call without a compile error.
                    StartCoroutine("MoveBack", collisionObject.gameObject);
                }
            }
        }
        else if (gameObject.name == "ShowerDirt" && collisionObject.name == "ShowerTool")
        {
            if (StaticVariables.ShowerAlpha > 0.0f)
            {
                // Follows the same 0.01-per-step fade and one-time finishing sequence as the eye
                // layer, but on its own static ShowerAlpha, its own sound object and its own tray.
                StaticVariables.ShowerAlpha -= 0.01f;
                print(StaticVariables.ShowerAlpha);
                gameObject.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(StaticVariables.ShowerAlpha, 0.0f, true);
                if (StaticVariables.ShowerAlpha <= 0.0f)
                {
                    StaticVariables.ShowerAlpha = 1.0f;
                    GameObject.Find("showerSound").GetComponent<AudioSource>().Stop();
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    collisionObject.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
                    iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(165f, -528f, 0f), "time", 0.25, "islocal", true));
                    GameObject.Find("ShowerTray").tag = "NotMove";
                    StartCoroutine("MoveBack", collisionObject.gameObject);
                }
            }
        }
        else if (collisionObject.name == "TrimmerImage" && gameObject.name == "Character")
        {
            // A new "BiteNew" object is created on every overlapping physics step, so the children
            // of "Bites" grow by one each step while the trimmer touches the character.
            GameObject circleMask = new GameObject("BiteNew");
            circleMask.transform.parent = GameObject.Find("Bites").transform;
            // The position is read from the object found by name "TrimmerImage", the same name the
            // branch tests on collisionObject.
            circleMask.transform.position = GameObject.Find("TrimmerImage").transform.position;
            circleMask.AddComponent<SpriteMaskingPart>();
            SpriteRenderer mask = circleMask.AddComponent<SpriteRenderer>();
            mask.sprite = circle;
            // Bites under "Bites" use sorting order 9 and those under "Bites2" use 7, which keeps
            // the two trimmers' circles on separate layers.
            mask.sortingOrder = 9;
            // SpriteMask.updateFor is called after the SpriteRenderer and its sprite are in place,
            // on the new child's transform.
            SpriteMask.updateFor(circleMask.transform);
        }
        else if (collisionObject.name == "TrimmerImage2" && gameObject.name == "Character")
        {
            GameObject circleMask = new GameObject("BiteNew");
            circleMask.transform.parent = GameObject.Find("Bites2").transform;
            circleMask.transform.position = GameObject.Find("TrimmerImage2").transform.position;           
            circleMask.AddComponent<SpriteMaskingPart>();
            SpriteRenderer mask = circleMask.AddComponent<SpriteRenderer>();
            mask.sprite = circle;
            // Same as the first trimmer, except that it parents under "Bites2", reads the position
            // of "TrimmerImage2" and uses sorting order 7.
            mask.sortingOrder = 7;
            SpriteMask.updateFor(circleMask.transform);
        }
    }
    /// <summary>
    /// Timeline: at 0.3 s the first child of "movingSteple" turns to z 35 and gObject's image
    /// appears, at 0.6 s the child turns back to z 5, at 0.9 s the whole stapler eases to z 0 over
    /// 0.5 s, and at 1.0 s MoveBack starts while that last rotation is still running.
    /// </summary>
    IEnumerator StichingAnimationHandler(GameObject gObject)
    {
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("movingSteple").transform.GetChild(0).gameObject, iTween.Hash("z", 35, "time", 0.3f));
        gObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("movingSteple").transform.GetChild(0).gameObject, iTween.Hash("z", 5, "time", 0.3f));
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("movingSteple").gameObject, iTween.Hash("z", 0, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("MoveBack", GameObject.Find("movingSteple").gameObject);
    }
    /// <summary>
    /// After 0.1 s this hides the hint image "SewHintN" for the object named "SewN", with N from 1
    /// to 15; any other name hides nothing.
    /// </summary>
    IEnumerator StepleHintInvisible(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        if(obj.name == "Sew1")
        {
            GameObject.Find("SewHint1").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if(obj.name == "Sew2")
        {
            GameObject.Find("SewHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if(obj.name == "Sew3")
        {
            GameObject.Find("SewHint3").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew4")
        {
            GameObject.Find("SewHint4").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew5")
        {
            GameObject.Find("SewHint5").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew6")
        {
            GameObject.Find("SewHint6").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew7")
        {
            GameObject.Find("SewHint7").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew8")
        {
            GameObject.Find("SewHint8").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew9")
        {
            GameObject.Find("SewHint9").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew10")
        {
            GameObject.Find("SewHint10").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew11")
        {
            GameObject.Find("SewHint11").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew12")
        {
            GameObject.Find("SewHint12").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew13")
        {
            GameObject.Find("SewHint13").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew14")
        {
            GameObject.Find("SewHint14").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew15")
        {
            GameObject.Find("SewHint15").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
    }
    /// <summary>
    /// Uses the same mapping and 0.1 s delay as StepleHintInvisible: "SewN" hides "SewHintN" for N
    /// from 1 to 15, and other names are ignored.
    /// </summary>
    IEnumerator HintInvisible(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        if (obj.name == "Sew1")
        {
            GameObject.Find("SewHint1").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew2")
        {
            GameObject.Find("SewHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew3")
        {
            GameObject.Find("SewHint3").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew4")
        {
            GameObject.Find("SewHint4").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew5")
        {
            GameObject.Find("SewHint5").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew6")
        {
            GameObject.Find("SewHint6").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew7")
        {
            GameObject.Find("SewHint7").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew8")
        {
            GameObject.Find("SewHint8").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew9")
        {
            GameObject.Find("SewHint9").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew10")
        {
            GameObject.Find("SewHint10").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew11")
        {
            GameObject.Find("SewHint11").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew12")
        {
            GameObject.Find("SewHint12").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew13")
        {
            GameObject.Find("SewHint13").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew14")
        {
            GameObject.Find("SewHint14").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "Sew15")
        {
            GameObject.Find("SewHint15").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
    }
    /// <summary>
    /// After 0.2 s the first child of obj is shown and its TweenPosition enabled; 2 s later the
    /// face smiles for 1 s, the child is hidden again and MoveBack returns obj.
    /// </summary>
    IEnumerator LaserAnimation(GameObject obj)
    {
        yield return new WaitForSeconds(0.2f);
        obj.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
        obj.transform.GetChild(0).gameObject.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(2f);
        // _faceExpressions is found in Start (CollisionCheck.cs); the scene must hold one.
        _faceExpressions.SmileExpression(1f);
        obj.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
        StartCoroutine("MoveBack", obj.gameObject);
    }
    /// <summary>
    /// obj scales to 1.2 in 0.1 s and is not scaled back here, so it stays at that size after the
    /// spin.
    /// </summary>
    IEnumerator LensFixingAnimation(GameObject obj)
    {
        iTween.ScaleTo(obj, iTween.Hash("time", 0.1f, "scale", Vector3.one*1.2f,"easeType",iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        obj.gameObject.AddComponent<TweenRotation>();
        // GetComponent returns the first TweenRotation on obj, so these settings reach the
        // component just added only when obj had none before.
        obj.GetComponent<TweenRotation>().from = new Vector3(0f,0f,0f);
        obj.GetComponent<TweenRotation>().to= new Vector3(0f,0f, -360);
        obj.GetComponent<TweenRotation>().duration=0.6f;
        obj.GetComponent<TweenRotation>().enabled =true;
        obj.GetComponent<TweenRotation>().style = UITweener.Style.PingPong;
        // With PingPong, 0.6 s goes to -360 and 0.6 s comes back, so waiting 1.2 s covers one full
        // round trip before the tween is removed.
        yield return new WaitForSeconds(1.2f);
        Destroy(obj.GetComponent<TweenRotation>());
    }
    /// <summary>
    /// After 2.5 s the first matching lens finishes the left-eye test and the second finishes the
    /// right-eye test; once both static flags are true, a call only waits and changes nothing.
    /// </summary>
    IEnumerator LensMatch(GameObject gobject)
    {
        yield return new WaitForSeconds(2.5f);
        // The flag is set as soon as the branch is entered, so another LensMatch resuming later in
        // the same run goes to the right-eye branch.
        if (StaticVariables.LeftEyeTest == false)
        {
            StaticVariables.LeftEyeTest = true;
            Destroy(GameObject.Find("SideTray2").GetComponent<TweenPosition>());
            // The five lens slots sit 140 units apart on y, from 285 for Lens1 down to -275 for
            // Lens5; an unknown name leaves the position unchanged but is still scaled to 0.8.
            if (gobject.name == "Lens1")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 285f);
            }
            else if (gobject.name == "Lens2")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 145f);
            }
            else if (gobject.name == "Lens3")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 5f);
            }
            else if (gobject.name == "Lens4")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -135f);
            }
            else if (gobject.name == "Lens5")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -275f);
            }
            gobject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            _faceExpressions.SmileExpression(2f);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("wordsBoard").GetComponent<RectTransform>().anchoredPosition = new Vector2(-150f, 145f);
            GameObject.Find("wordsBoard").GetComponent<UnityEngine.UI.Image>().enabled = false;
            // All five lenses are untagged and their colliders turned off, so none can be matched
            // again until something enables them once more.
            GameObject.Find("Lens1").tag = "Untagged";
            GameObject.Find("Lens2").tag = "Untagged";
            GameObject.Find("Lens3").tag = "Untagged";
            GameObject.Find("Lens4").tag = "Untagged";
            GameObject.Find("Lens5").tag = "Untagged";
            GameObject.Find("Lens1").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Lens2").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Lens3").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Lens4").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Lens5").GetComponent<BoxCollider2D>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            Destroy(GameObject.Find("SideTray2").GetComponent<TweenPosition>());
            // The int overload of Random.Range excludes the upper bound, so this picks a test
            // number from 1 to 5.
            StaticVariables.EyeGlassTestNo= UnityEngine.Random.Range(1,6);
            GameObject.Find("RightGlassColl").GetComponent<BoxCollider2D>().enabled = true;
            iTween.MoveTo(GameObject.Find("machine").gameObject, iTween.Hash("x", 800, "time", 0.5f,"easeType", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("SideTray2").gameObject, iTween.Hash("x", -800, "time", 0.5f, "easeType", iTween.EaseType.linear,"islocal", true));
            yield return new WaitForSeconds(0.8f);
            // SideTray2 slid out to x -800 in 0.5 s; after 0.8 s it is placed at local (800, 0)
            // off the other side, ready for machine2 to enter at x -60.
            GameObject.Find("SideTray2").transform.localPosition = (new Vector2(800f, 0f));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("machine2").gameObject, iTween.Hash("x", -60, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));

        }
        else if (StaticVariables.RightEyeTest == false)
        {
            // The right-eye branch also snaps the lens back and rescales it, but it leaves the
            // lens colliders and tags as they are.
            StaticVariables.RightEyeTest = true;
            if (gobject.name == "Lens1")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 285f);
            }
            else if (gobject.name == "Lens2")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 145f);
            }
            else if (gobject.name == "Lens3")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 5f);
            }
            else if (gobject.name == "Lens4")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -135f);
            }
            else if (gobject.name == "Lens5")
            {
                gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -275f);
            }
            gobject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("wordsBoard").GetComponent<UnityEngine.UI.Image>().enabled = false;
            iTween.MoveTo(GameObject.Find("machine2").gameObject, iTween.Hash("x", -800, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            // machine2 leaves to x -800 and SideTray2 goes to x 800 at the same time; 1.2 s later
            // the laser tray rises to y 115 and the hand hint appears.
            iTween.MoveTo(GameObject.Find("SideTray2").gameObject, iTween.Hash("x", 800, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.2f);           
            iTween.MoveTo(GameObject.Find("LaserMachineTray").gameObject, iTween.Hash("y", 115, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("handHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
            _faceExpressions.SmileExpression(2f);
        }
    }
    /// <summary>
    /// A wrong lens only returns to its slot after 1.5 s at scale 0.8; no flag or collider changes,
    /// so the player can try again.
    /// </summary>
    IEnumerator LensNotMatching(GameObject gobject)
    {
        yield return new WaitForSeconds(1.5f);
       if (gobject.name == "Lens1")
        {
            gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 285f);
        }
        else if (gobject.name == "Lens2")
        {
            gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 145f);
        }
        else if (gobject.name == "Lens3")
        {
            gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 5f);
        }
        else if (gobject.name == "Lens4")
        {
            gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -135f);
        }
        else if (gobject.name == "Lens5")
        {
            gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -275f);
        }
        gobject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

    }
    /// <summary>
    /// The button turns to -15 over 0.5 s and is turned back 1.5 s later; only then does the
    /// screw's TweenScale start, obj's rotation stop and MoveBack run on the screw.
    /// </summary>
    IEnumerator DrillAnim(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        iTween.RotateTo(GameObject.Find("machineButton").gameObject, iTween.Hash("z", -15, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
        yield return new WaitForSeconds(1.5f);
        iTween.RotateTo(GameObject.Find("machineButton").gameObject, iTween.Hash("z", 0, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
        GameObject.Find("movingDrillScrew").GetComponent<TweenScale>().enabled = true;
        obj.GetComponent<TweenRotation>().enabled = false;
        StartCoroutine("MoveBack", GameObject.Find("movingDrillScrew").gameObject);
    }
    /// <summary>
    /// Only levels 4 and 5 do anything here; other values of LevelSelect end the coroutine at once
    /// after the log line.
    /// </summary>
    IEnumerator ScrewFitDone(GameObject obj)
    {
        print("Done Screw");
        if (StaticVariables.LevelSelect == 4)
        {
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("ScrewMachineTray").gameObject, iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(0.2f);
            // Level 4 uses the names "screwNColl" while level 5 uses "ScrewCollN"; Find matches
            // exact, case-sensitive names, so each level's scene must use its own scheme.
            GameObject.Find("screw1Coll").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("screw2Coll").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewHint1").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("ScrewHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (StaticVariables.LevelSelect == 5)
        {
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("ScrewMachineTray").gameObject, iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(0.2f);
            // Level 5 opens six screw targets and their hints, 0.7 s after the tray begins sliding
            // to x 0.
            GameObject.Find("ScrewColl1").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewColl2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewColl3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewColl4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewColl5").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewColl6").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ScrewHint1").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("ScrewHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("ScrewHint3").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("ScrewHint4").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("ScrewHint5").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("ScrewHint6").GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
    }
    /// <summary>
    /// Each call starts a new GrinderSprites run on "Grander1"; calls less than 0.5 s apart run at
    /// the same time on the same image.
    /// </summary>
    private void Grinderblade()
    {
        StartCoroutine("GrinderSprites", GameObject.Find("Grander1"));    
        print("Repeate Grinder");
    }
    /// <summary>
    /// Steps the image through frames 2 to 6 at 0.1 s intervals and leaves it on frame 6.
    /// </summary>
    IEnumerator GrinderSprites(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        // Resources.Load reads from a Resources folder by path without extension and returns null
        // if no sprite exists at that path.
        obj.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("3- Knee_Gameplay/grander_machine/grander_2");
        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("3- Knee_Gameplay/grander_machine/grander_3");
        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("3- Knee_Gameplay/grander_machine/grander_4");
        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("3- Knee_Gameplay/grander_machine/grander_5");
        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("3- Knee_Gameplay/grander_machine/grander_6");
    }
    /// <summary>
    /// At level 1 the clip name chooses the next tool; a level-1 clip with any other name, or a
    /// level other than 1 or 4, ends without waiting.
    /// </summary>
    IEnumerator ClipAnim(GameObject obj)
    {
        if (StaticVariables.LevelSelect == 1)
        {
            if (obj.name == "ClipColl1")
            {
                yield return new WaitForSeconds(1f);
                // NextToolAnimate is started by name on "DropperTray", and the two dropper hints
                // are shown at once instead of waiting for it to finish.
                StartCoroutine("NextToolAnimate", GameObject.Find("DropperTray"));
                GameObject.Find("dropperHint1").GetComponent<UnityEngine.UI.Image>().enabled = true;
                GameObject.Find("dropperHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
            }
            else if (obj.name == "ClipColl2")
            {
                yield return new WaitForSeconds(1f);
                iTween.MoveTo(GameObject.Find("GrandarTray").gameObject, iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                // The grinder tray slides to x 0 and loses its tag; its first collider is enabled
                // and the circle hint moves to (-38, 125).
                GameObject.Find("GrandarTray").tag = "Untagged";
                GameObject.Find("GranderColl1").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("circleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
                GameObject.Find("circleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(-38f, 125f);
            }
        }
       else if (StaticVariables.LevelSelect == 4)
        {
            // At level 4 the clip's name is not checked: after 1 s the two screws move apart on x,
            // to -140 and 110.
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("screw1").gameObject, iTween.Hash("x", -140, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("screw2").gameObject, iTween.Hash("x", 110, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        }
    }
}
