using UnityEngine;
using UnityEngine.UI;

public partial class CollisionCheck : MonoBehaviour
{
    /// <summary>
    /// Unity sends this message to the component when another Collider2D enters a trigger collider
    /// on the same object, and passes that other collider as collisionObject. At least one of the
    /// pair must be a trigger and one must carry a Rigidbody2D for the call to happen. Every match
    /// below compares exact, case-sensitive GameObject names. Renaming a scene object, or leaving
    /// the "(Clone)" suffix Unity gives an instantiated copy, silently turns its branch off without
    /// any error.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collisionObject)
    {
        // Logs both names on every entry, including contacts that match no branch. When a drop
        // seems to be ignored, this line shows whether the names differ from the string literals
        // below.
        print("GameObj::" + this.gameObject.name + "Collisionobj:: " + collisionObject.name);

        #region  LEVEL_1
        //Level 1
        if (StaticVariables.LevelSelect == 1)
        {
            // A dragged tool counts only while iTween.Count reports no iTween tween on it. The
            // rotate and move tweens started by these branches keep the count above zero for their
            // duration, so a tool that passes over a target mid-animation is ignored instead of
            // completing a step.
            if (this.gameObject.name == "BottleColl" && collisionObject.name == "movingBottle" && iTween.Count(collisionObject.gameObject) <= 0)
            {

                // Plays sound index 10 through MSState. This call and the level 4 bottle branch
                // are the only ones in the handler that pass a second argument, 1f.
                MSState.audioClipSound(10, 1f);
                // Destroying the target's collider, rather than disabling it, makes this step
                // one-shot for the scene: no later contact can reach this target through that
                // collider, and any later GetComponent<BoxCollider2D>() on it returns null.
                // Branches that only set enabled = false leave the collider in place, so it can be
                // switched back on.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());

                // The bottle's own collider is switched off before it is snapped and rotated, so
                // during the animation that follows it cannot enter a second target and fire
                // another branch.
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                // GameObject.Find searches only active objects, by name, on every call. If
                // arrowHint is inactive or absent, Find returns null, the chained GetComponent
                // throws, and the rest of this branch does not run.
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                // Each tool branch retags its own tray to NotMove in the same way, and nothing in
                // this handler sets the tag back.
                GameObject.Find("BottleTray").tag = "NotMove";
                // Snaps the bottle to a fixed anchored position. The Vector3 converts implicitly
                // to the Vector2 anchoredPosition, so its z value is dropped. The numbers are
                // relative to the bottle's anchors, so they keep their meaning only while its
                // parent and anchors stay the same.
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(110, -100,
                                                                                             0f);
                // iTween eases the z angle to 40 degrees over 0.5 seconds. While this tween
                // exists, iTween.Count on the bottle is above zero, so the guard keeps the bottle
                // out of every guarded branch until the rotation finishes.
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 40, "easetype",
                                                                          iTween.EaseType.easeInOutSine, "time", 0.5f));

                // Coroutines in this handler are started by method name. The string must match an
                // IEnumerator method on this component that takes one parameter, which receives
                // the object passed here. A misspelled or renamed method gives no compile error,
                // only a failure at run time. StopCoroutine with the same string is the matching
                // way to stop it.
                StartCoroutine("bottleAnim", collisionObject.gameObject);

            }
            else if (this.gameObject.name == "medicine" && collisionObject.name == "movingCotton" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // CottonAlpha is a static value shared by the cotton steps of levels 1 and 4 and
                // the tissue step of level 6. Every entry of the cotton into the medicine target
                // lowers it by 0.05. The target's collider stays enabled until the threshold is
                // reached, so each new entry counts again.
                StaticVariables.CottonAlpha = StaticVariables.CottonAlpha - 0.05f;
                MSState.audioClipSound(17);
                // A duration of 0 applies the new alpha at once, and the third argument makes the
                // fade ignore Time.timeScale.
                this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.CottonAlpha, 0.0f, true);
                // Starting from 1, which is the value restored below, six steps of 0.05 reach 0.7,
                // so about six contacts finish the step. Because 0.05 has no exact binary float
                // form, the running total can sit slightly above 0.7 after six steps and then need
                // a seventh contact.
                if (StaticVariables.CottonAlpha <= 0.7f)
                {
                    // Find returns the first active object named medicine. That is this target
                    // unless another active object shares the name. The object is scaled to a
                    // uniform 1.3 over 0.2 seconds with linear easing.
                    iTween.ScaleTo(GameObject.Find("medicine"), iTween.Hash("time", 0.2f, "scale", Vector3.one * 1.3f, "easeType",
                            iTween.EaseType.linear));

                    GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                    // The medicine target's collider is disabled rather than destroyed, so it
                    // stops reacting but keeps its collider component.
                    this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    // Resetting the shared value to 1 gives the next cotton or tissue step, in
                    // this level or another, a full starting value. Without the reset, the next
                    // step would start partly faded and reach its threshold after fewer contacts.
                    StaticVariables.CottonAlpha = 1f;
                    // MoveBack receives the cotton tool itself, not the medicine target.
                    StartCoroutine("MoveBack", collisionObject.gameObject);
                    GameObject.Find("CottonTray").tag = "NotMove";
                }
            }
            else if (this.gameObject.name == "MarkerColl" && collisionObject.name == "movingMarker" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Unlike the bottle, the marker also loses its tag below (it becomes Untagged), so
                // it no longer carries the tag it had before.
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 20, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                // The marker and knife steps hide circleHint, while the bottle, clip, stick and
                // tweezer steps hide arrowHint.
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                GameObject.Find("MarkerTray").tag = "NotMove";
                // The marker lands at anchored (87, 68) and turns to z 20 over 0.5 seconds. No
                // coroutine is started, so the step ends with the tool left where it was placed.
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(87, 68, 0f);
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "KnifeColl" && collisionObject.name == "movingKnife" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Same pattern as the marker with different values: anchored (74, 122), rotation
                // to z 15, circleHint hidden and the tool retagged Untagged. There is no sound and
                // no follow-up coroutine.
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                GameObject.Find("KnifeTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(74, 122, 0f);
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 15, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "ClipColl" && collisionObject.name == "ClipMove" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Placing the clip hides arrowHint and shows ClipMoveHint in the same frame, so
                // the visible hint moves on to the next object. The tool is parked at anchored
                // (-135, 70).
                MSState.audioClipSound(12);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("ClipMoveHint").GetComponent<Image>().enabled = true;
                GameObject.Find("ClipTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-135, 70, 0f);
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "StickColl" && collisionObject.name == "movingStick" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The stick changes its look instead of animating: its own Image is hidden and the
                // Image on its first child is shown. GetChild(0) picks that child only while it
                // stays at index 0 under the stick.
                MSState.audioClipSound(12);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                // Shows StickDrag's Image once the stick is placed. Only this branch and the level
                // 4 stick branch touch StickDrag.
                GameObject.Find("StickDrag").GetComponent<Image>().enabled = true;
                GameObject.Find("StickTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(21, 231, 0f);

                collisionObject.GetComponent<Image>().enabled = false;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;



                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;

                // Rewrites both endpoints of arrowHint's TweenPosition to (134, 102) and (115, 93)
                // while the hint stays hidden, so the same hint object now tweens between these
                // points instead of its old ones.
                GameObject.Find("arrowHint").GetComponent<TweenPosition>().from = new Vector2(134, 102);
                GameObject.Find("arrowHint").GetComponent<TweenPosition>().to = new Vector2(115, 93);


            }

            else if (this.gameObject.name == "mid_bone" && collisionObject.name == "movingTweezer" && iTween.Count(collisionObject.gameObject) <= 0)
            {

                // The tweezer branch plays sound index 2. The clip, dirt, skin-cut and
                // brain-cotton branches use the same index.
                MSState.audioClipSound(2);

                // The tweezer's collider is disabled and the bone's is destroyed before the bone
                // is reparented. Once the bone moves with the tweezer, neither collider can start
                // new trigger contacts.
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("TweezerTray").tag = "NotMove";
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                // The tweezer is snapped to (-46, -48) and, like the stick, switches to the Image
                // on its first child.
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-46, -48, 0f);
                collisionObject.GetComponent<Image>().enabled = false;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;

                // The bone, which is this object, becomes a child of the tweezer, so any later
                // motion of the tweezer carries the bone with it. SetParent keeps the world
                // position by default, so the bone does not jump at the moment of the switch.
                this.gameObject.transform.SetParent(collisionObject.gameObject.transform);
                // TweezerAnim receives the tweezer, which now also holds the bone as a child.
                StartCoroutine("TweezerAnim", collisionObject.gameObject);

            }


            else if (this.gameObject.name == "GranderColl1" && collisionObject.name == "movingGrander" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // First grinder target: plays sound 19, parks the grinder at (-105, 50) and
                // enables its TweenScale component. Unlike most tool branches, the grinder's own
                // collider is left enabled here.
                MSState.audioClipSound(19);
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("GrandarTray").tag = "NotMove";
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-105, 50, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                // GranderAnim receives this target rather than the tool, unlike bottleAnim and
                // TweezerAnim, which receive the tool.
                StartCoroutine("GranderAnim", this.gameObject);
                // InvokeRepeating calls Grinderblade on this component after 0.02 seconds and then
                // every 0.5 seconds until CancelInvoke is called or the object is destroyed. The
                // repetition belongs to this target's component, and destroying its collider above
                // keeps a second entry from stacking another repeating call on it.
                InvokeRepeating("Grinderblade", 0.02f, 0.5f);

            }
            else if (this.gameObject.name == "GranderColl2" && collisionObject.name == "movingGrander" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Second grinder target: same sound, hint and coroutine as the first, but the
                // grinder is first snapped to (-49, 38), then rotated to z 90 and moved down to
                // (-49, -38).
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(19);
                GameObject.Find("GrandarTray").tag = "NotMove";
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-49, 38, 0f);
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 90, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                // The move is in local space. localPosition and anchoredPosition coincide only
                // when the grinder's anchors sit on its parent's pivot. In that case the slide
                // ends 76 units below the snapped point (38 down to -38).
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-49, -38, 0f), "time",
                    0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                collisionObject.GetComponent<TweenScale>().enabled = true;
                StartCoroutine("GranderAnim", this.gameObject);
                InvokeRepeating("Grinderblade", 0.02f, 0.5f);

            }
            else if (this.gameObject.name == "ClipColl1" && collisionObject.name == "upperBoneClip" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The upper bone clip is tagged NotMove itself, not a tray, and moves into the
                // children of the Green object.
                MSState.audioClipSound(2);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("Green").transform);
                // Sibling order sets draw order among UI children: a later sibling draws over
                // earlier ones. Index 4 here and index 1 for the lower clip decide which siblings
                // under Green cover each clip.
                collisionObject.transform.SetSiblingIndex(4);
                // SetParent keeps the world scale by default, which changes localScale when the
                // new parent is scaled differently. Resetting it makes the clip take Green's
                // scale. Vector2.one converts with a z of 0, so the z scale becomes 0.
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 50, 0);

                // ClipAnim receives the target collider object, not the clip.
                StartCoroutine("ClipAnim", this.gameObject);

            }
            else if (this.gameObject.name == "ClipColl2" && collisionObject.name == "lowerBoneClip" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Counterpart of the upper clip: the lower clip goes under Green at sibling index
                // 1 and anchored (0, -18), with the same sound and coroutine.
                MSState.audioClipSound(2);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("Green").transform);
                collisionObject.transform.SetSiblingIndex(1);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, -18, 0);
                StartCoroutine("ClipAnim", this.gameObject);

            }
            else if (collisionObject.name == "movingdropper")
            {
                // Every dropper contact in level 1 enters this branch whatever the target. The
                // inner checks end the chain, so a dropper touching an unlisted object does
                // nothing and never reaches later branches. There is no iTween guard here, so a
                // dropper that is still tweening can complete a step.
                if (this.gameObject.name == "dropperColl1")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("dropperHint1").GetComponent<Image>().enabled = false;

                    GameObject.Find("DropperTray").tag = "NotMove";
                    // The dropper is placed with transform.localPosition rather than
                    // anchoredPosition. The two agree only when the dropper's anchors sit on its
                    // parent's pivot, so these numbers are in the parent's local space.
                    collisionObject.transform.localPosition = new Vector3(18, 360, 0);
                    // dropperCollide is a static flag that both dropper targets set to true.
                    // Nothing in this handler clears it.
                    StaticVariables.dropperCollide = true;


                }
                else if (this.gameObject.name == "dropperColl2")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("dropperHint2").GetComponent<Image>().enabled = false;

                    GameObject.Find("DropperTray").tag = "NotMove";
                    // The second dropper target differs only in its hint and in placing the
                    // dropper 210 units lower, at (18, 150) instead of (18, 360).
                    collisionObject.transform.localPosition = new Vector3(18, 150, 0);
                    StaticVariables.dropperCollide = true;
                }


            }
            else if (collisionObject.name == "body")
            {
                // The collider named body sits on a child of the injection, so every move below
                // acts on collisionObject.transform.parent, the injection as a whole. If body had
                // no parent, transform.parent would be null and these lines would throw.
                if (this.gameObject.name == "injectionColl1")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("InjectionHint1").GetComponent<Image>().enabled = false;

                    GameObject.Find("InjectionTray").tag = "NotMove";
                    // The injection is first snapped to local (10, 200), then rotated to z 218 and
                    // moved to local (-133, 296) over 0.5 seconds. No easetype is given, so
                    // iTween's default easing applies.
                    collisionObject.transform.parent.localPosition = new Vector3(10, 200, 0);
                    iTween.RotateTo(collisionObject.transform.parent.gameObject, iTween.Hash("z", 218, "time", 0.5f));
                    iTween.MoveTo(collisionObject.transform.parent.gameObject, iTween.Hash("position", new Vector3(-133, 296, 0f), "time", 0.5f, "islocal", true));
                    // isInjectionHandle is set to true by every injection target in this handler
                    // and is not cleared here.
                    StaticVariables.isInjectionHandle = true;

                }
                else if (this.gameObject.name == "injectionColl2")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("InjectionHint2").GetComponent<Image>().enabled = false;

                    GameObject.Find("InjectionTray").tag = "NotMove";
                    // Second injection target: snap to (-10, -60), rotate to z 120, move to local
                    // (200, 124), same flag.
                    collisionObject.transform.parent.localPosition = new Vector3(-10, -60, 0);
                    iTween.RotateTo(collisionObject.transform.parent.gameObject, iTween.Hash("z", 120, "time", 0.5f));
                    iTween.MoveTo(collisionObject.transform.parent.gameObject, iTween.Hash("position", new Vector3(200, 124, 0f), "time", 0.5f, "islocal", true));
                    StaticVariables.isInjectionHandle = true;

                }
            }
            else if (collisionObject.name == "movingSew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The needle is accepted on any of the fifteen points Sew1 to Sew15. Any other
                // target it touches is ignored, and the chain ends here for the needle.
                if (this.gameObject.name == "Sew1" || this.gameObject.name == "Sew2" || this.gameObject.name == "Sew3" || this.gameObject.name == "Sew4" || this.gameObject.name == "Sew5" || this.gameObject.name == "Sew6" || this.gameObject.name == "Sew7" || this.gameObject.name == "Sew8" || this.gameObject.name == "Sew9" || this.gameObject.name == "Sew10" || this.gameObject.name == "Sew11" || this.gameObject.name == "Sew12" || this.gameObject.name == "Sew13" || this.gameObject.name == "Sew14" || this.gameObject.name == "Sew15")
                {
                    // Destroying the point's collider keeps each point from counting twice, so
                    // these fifteen points can add at most fifteen to StichesCount.
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    MSState.audioClipSound(16);
                    // HintInvisible receives the point, and the point's own Image is switched on,
                    // so the stitch appears at the moment of contact.
                    StartCoroutine("HintInvisible", this.gameObject);
                    this.gameObject.GetComponent<Image>().enabled = true;
                    StaticVariables.StichesCount++;
                    // With the count starting at 0, the fifteenth distinct point brings it to 15.
                    // The counter is zeroed before the needle is sent back, so the next sewing
                    // step starts from 0. Because the test is equality, the ending runs only on
                    // the exact increment that reaches 15.
                    if (StaticVariables.StichesCount == 15)
                    {
                        StaticVariables.StichesCount = 0;
                        GameObject.Find("SewTray").tag = "NotMove";
                        // The needle's collider is destroyed, not disabled, so the needle cannot
                        // trigger another point after the set is complete.
                        Destroy(collisionObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("MoveBack", collisionObject.gameObject);
                    }
                }
            }
            else if (collisionObject.name == "movingSteple" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The stapler accepts the same fifteen points and shares StichesCount with the
                // needle branch. Here the counter is incremented with no limit test, and
                // StichingAnimationHandler receives the point.
                if (this.gameObject.name == "Sew1" || this.gameObject.name == "Sew2" || this.gameObject.name == "Sew3" || this.gameObject.name == "Sew4" || this.gameObject.name == "Sew5" || this.gameObject.name == "Sew6" || this.gameObject.name == "Sew7" || this.gameObject.name == "Sew8" || this.gameObject.name == "Sew9" || this.gameObject.name == "Sew10" || this.gameObject.name == "Sew11" || this.gameObject.name == "Sew12" || this.gameObject.name == "Sew13" || this.gameObject.name == "Sew14" || this.gameObject.name == "Sew15")
                {
                    GameObject.Find("StepleTray").tag = "NotMove";
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 0, "easetype",
                               iTween.EaseType.easeInOutSine, "time", 0.3f));
                    // The stapler is placed at the point's localPosition plus (121, 129). For
                    // example, a point at (100, -50) puts the stapler at (221, 79). A local
                    // position is added to an anchored one, so the two line up only while both
                    // objects share a parent space and centred anchors.
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(121, 129, 0f);
                    MSState.audioClipSound(16);
                    StartCoroutine("StepleHintInvisible", this.gameObject);
                    StaticVariables.StichesCount++;
                    StartCoroutine("StichingAnimationHandler", this.gameObject);
                }
            }
        }
        #endregion


        #region  LEVEL_4

        //Level 4
        else if (StaticVariables.LevelSelect == 4)
        {

            // Level 4 repeats many level 1 steps with its own coordinates. Here the bottle is
            // snapped to (32, -10) and rotated to z 30 over 0.3 seconds. Unlike level 1, the
            // bottle's own collider stays enabled.
            if (this.gameObject.name == "BottleColl" && collisionObject.name == "movingBottle" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(10, 1f);
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("BottleTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(32, -10, 0f);
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 30, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.3f));
                StartCoroutine("bottleAnim", collisionObject.gameObject);

            }
            else if (this.gameObject.name == "medicine" && collisionObject.name == "movingCotton" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Same cotton rule as level 1: the shared CottonAlpha, a threshold of 0.7 and a
                // reset to 1, with only the order of a few calls changed.
                StaticVariables.CottonAlpha = StaticVariables.CottonAlpha - 0.05f;
                MSState.audioClipSound(17);
                this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.CottonAlpha, 0.0f, true);
                if (StaticVariables.CottonAlpha <= 0.7f)
                {
                    GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                    iTween.ScaleTo(GameObject.Find("medicine"), iTween.Hash("time", 0.2f, "scale", Vector3.one * 1.3f, "easeType",
                            iTween.EaseType.linear));
                    this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    StaticVariables.CottonAlpha = 1f;
                    StartCoroutine("MoveBack", collisionObject.gameObject);
                    GameObject.Find("CottonTray").tag = "NotMove";
                }
            }
            else if (this.gameObject.name == "MarkerColl" && collisionObject.name == "movingMarker" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 4 marker: anchored (-57, 146), rotation to z 45, tagged Untagged. Unlike
                // level 1, the marker's collider stays enabled.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                GameObject.Find("MarkerTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-57, 146, 0);
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 45, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "KnifeColl" && collisionObject.name == "movingKnife" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 4 knife: anchored (-65, 185), rotation to z 51, tagged Untagged, with its
                // collider left enabled.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                GameObject.Find("KnifeTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-65, 185, 0f);
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 51, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "ClipColl" && collisionObject.name == "ClipMove" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // In level 4 a target named ClipColl is shared by two branches that differ only by
                // tool: ClipMove here and upperBoneClip further down. Both destroy ClipColl's
                // BoxCollider2D.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(12);
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("ClipMoveHint").GetComponent<Image>().enabled = true;
                GameObject.Find("ClipTray").tag = "NotMove";

                // The clip is placed at (-291, 87), tilted to z 20 and tagged Untagged.
                // ClipMoveHint is shown as in level 1.
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-291, 87, 0f);
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 20, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "StickColl" && collisionObject.name == "movingStick" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 4 stick: same image swap, StickDrag hint and anchored (21, 231) as level
                // 1, without the change to arrowHint's path.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(12);
                GameObject.Find("StickTray").tag = "NotMove";
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("StickDrag").GetComponent<Image>().enabled = true;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(21, 231, 0f);
                collisionObject.GetComponent<Image>().enabled = false;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;

            }
            else if (this.gameObject.name == "mid_bone" && collisionObject.name == "movingTweezer" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 4 tweezer matches level 1 except that arrowHint is left untouched. The
                // bone is still reparented to the tweezer before TweezerAnim starts.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(2);
                GameObject.Find("TweezerTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-46, -48, 0f);
                collisionObject.GetComponent<Image>().enabled = false;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;


                this.gameObject.transform.SetParent(collisionObject.gameObject.transform);
                StartCoroutine("TweezerAnim", collisionObject.gameObject);

            }
            else if (this.gameObject.name == "GranderColl" && collisionObject.name == "movingGrander" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 4 has a single GranderColl target. The grinder is parked at (-152, 129),
                // and the same GranderAnim coroutine and Grinderblade repetition start.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(19);
                GameObject.Find("GrandarTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-152, 129, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                StartCoroutine("GranderAnim", this.gameObject);
                InvokeRepeating("Grinderblade", 0.02f, 0.5f);

            }
            else if (this.gameObject.name == "ClipColl" && collisionObject.name == "upperBoneClip" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The upper clip goes under ElbowMask at sibling index 2 and anchored (8, -21),
                // with localScale reset after reparenting. ClipAnim receives the target.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                collisionObject.tag = "NotMove";
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                MSState.audioClipSound(2);
                collisionObject.transform.SetParent(GameObject.Find("ElbowMask").transform);
                collisionObject.transform.SetSiblingIndex(2);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(8, -21, 0);
                StartCoroutine("ClipAnim", this.gameObject);

            }
            else if (this.gameObject.name == "screw1Coll" && collisionObject.name == "screw1" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Screw placement: the slot's and the screw's colliders are disabled, not
                // destroyed. The screw is tagged NotMove and moved under ElbowMask at sibling
                // index 4.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint1").GetComponent<Image>().enabled = false;

                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("ElbowMask").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                // The screw takes the slot's localPosition as its anchored position. That value
                // comes from the slot's own parent space while the screw now lives under
                // ElbowMask, so they coincide only when those spaces and anchors match.
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                // ScrewCount is a static value shared with the drill branches below and with level
                // 5. With it at 0, placing screw1 makes it 1 and placing screw2 makes it 2, which
                // starts ScrewFitDone with the screw placed last and then sets the count back to
                // 0.
                StaticVariables.ScrewCount++;
                // The test is equality, so the fit step runs only on the increment that lands
                // exactly on 2.
                if (StaticVariables.ScrewCount == 2)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "screw2Coll" && collisionObject.name == "screw2" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // screw2 is handled exactly like screw1. Whichever of the two is placed second is
                // the one passed to ScrewFitDone.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint2").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("ElbowMask").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 2)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }


            }
            else if (this.gameObject.name == "screw1Coll" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Drilling the first slot destroys its collider, parks the drill at (-55, -5) with
                // its TweenScale enabled, enables screw1's TweenRotation and runs DrillAnim with
                // screw1. ScrewCount rises here with no limit test; starting from 0, it reads 2
                // after both drills.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint1").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-55, -5, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw1").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw1").gameObject);
            }
            else if (this.gameObject.name == "screw2Coll" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Same for the second slot, with the drill at (-42, -70) and screw2 rotated and
                // passed to DrillAnim.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint2").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-42, -70, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw2").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw2").gameObject);
            }
            else if (collisionObject.name == "movingdropper")
            {
                // Level 4 has one dropper target, which places the dropper at local (-160, 360).
                // As in level 1, every dropper contact stops at this branch.
                if (this.gameObject.name == "dropperColl")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("DropperTray").tag = "NotMove";
                    collisionObject.transform.localPosition = new Vector3(-160, 360, 0);
                    GameObject.Find("dropperHint1").GetComponent<Image>().enabled = false;
                    StaticVariables.dropperCollide = true;
                }

            }
            else if (collisionObject.name == "body")
            {
                // Level 4's single injection target: the injection is snapped to (80, 325),
                // rotated to z 120 and moved to local (50, 292).
                if (this.gameObject.name == "injectionColl")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("InjectionHint1").GetComponent<Image>().enabled = false;

                    GameObject.Find("InjectionTray").tag = "NotMove";
                    collisionObject.transform.parent.localPosition = new Vector3(80, 325, 0);
                    iTween.RotateTo(collisionObject.transform.parent.gameObject, iTween.Hash("z", 120, "time", 0.5f));
                    iTween.MoveTo(collisionObject.transform.parent.gameObject, iTween.Hash("position", new Vector3(50, 292, 0f), "time", 0.5f, "islocal", true));
                    StaticVariables.isInjectionHandle = true;

                }

            }
            else if (collisionObject.name == "movingSew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The level 4 needle accepts only Sew1 to Sew12, so points named Sew13 to Sew15
                // never count for the needle, while the stapler branch below still accepts all
                // fifteen names.
                if (this.gameObject.name == "Sew1" || this.gameObject.name == "Sew2" || this.gameObject.name == "Sew3" || this.gameObject.name == "Sew4" || this.gameObject.name == "Sew5" || this.gameObject.name == "Sew6" || this.gameObject.name == "Sew7" || this.gameObject.name == "Sew8" || this.gameObject.name == "Sew9" || this.gameObject.name == "Sew10" || this.gameObject.name == "Sew11" || this.gameObject.name == "Sew12")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    MSState.audioClipSound(16);
                    StartCoroutine("HintInvisible", this.gameObject);
                    this.gameObject.GetComponent<Image>().enabled = true;
                    StaticVariables.StichesCount++;
                    // Twelve distinct points complete the needle step here, and the shared counter
                    // is reset to 0 before MoveBack.
                    if (StaticVariables.StichesCount == 12)
                    {
                        StaticVariables.StichesCount = 0;
                        GameObject.Find("SewTray").tag = "NotMove";
                        Destroy(collisionObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("MoveBack", collisionObject.gameObject);
                    }
                }
            }
            else if (collisionObject.name == "movingSteple" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 4 stapler: same (121, 129) offset as level 1, with a 0.5 second rotation
                // instead of 0.3.
                if (this.gameObject.name == "Sew1" || this.gameObject.name == "Sew2" || this.gameObject.name == "Sew3" || this.gameObject.name == "Sew4" || this.gameObject.name == "Sew5" || this.gameObject.name == "Sew6" || this.gameObject.name == "Sew7" || this.gameObject.name == "Sew8" || this.gameObject.name == "Sew9" || this.gameObject.name == "Sew10" || this.gameObject.name == "Sew11" || this.gameObject.name == "Sew12" || this.gameObject.name == "Sew13" || this.gameObject.name == "Sew14" || this.gameObject.name == "Sew15")
                {
                    GameObject.Find("StepleTray").tag = "NotMove";
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 0, "easetype",
                               iTween.EaseType.easeInOutSine, "time", 0.5f));
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(121, 129, 0f);
                    StartCoroutine("StepleHintInvisible", this.gameObject);
                    MSState.audioClipSound(16);
                    StaticVariables.StichesCount++;
                    StartCoroutine("StichingAnimationHandler", this.gameObject);
                }
            }


        }

        #endregion


        #region level_6
        else if (StaticVariables.LevelSelect == 6)
        {
            // Level 6 uses the shared CottonAlpha for the tissue on EyeWater, with a threshold of
            // 0 instead of 0.7. Starting from 1, twenty contacts of 0.05 are needed. Float
            // rounding can leave the total just above 0 after twenty, so that a twenty-first
            // contact ends the step.
            if (this.gameObject.name == "EyeWater" && collisionObject.name == "movingTissue" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                StaticVariables.CottonAlpha = StaticVariables.CottonAlpha - 0.05f;
                MSState.audioClipSound(17);
                this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.CottonAlpha, 0.0f, true);
                if (StaticVariables.CottonAlpha <= 0)
                {
                    // Both arrowHint1 and arrowHint2 are hidden when the tissue step ends, while
                    // each swelling branch below hides only one of them.
                    GameObject.Find("arrowHint1").GetComponent<Image>().enabled = false;
                    GameObject.Find("arrowHint2").GetComponent<Image>().enabled = false;
                    this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    StaticVariables.CottonAlpha = 1f;
                    StartCoroutine("MoveBack", collisionObject.gameObject);
                    GameObject.Find("TissueTray").tag = "NotMove";
                }
            }
            else if (collisionObject.name == "movingdropper")
            {
                // In level 6 the dropper's targets are the two swellings. Each one sets
                // dropperCollide plus its own side flag, rightSwelling or leftSwelling, and places
                // the dropper at its own local position.
                if (this.gameObject.name == "EyeSwellingRight")
                {
                    GameObject.Find("arrowHint2").GetComponent<Image>().enabled = false;
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("DropperTray").tag = "NotMove";
                    collisionObject.transform.localPosition = new Vector3(-75, 334, 0);
                    StaticVariables.dropperCollide = true;
                    StaticVariables.rightSwelling = true;
                }
                else if (this.gameObject.name == "EyeSwellingLeft")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("arrowHint1").GetComponent<Image>().enabled = false;
                    GameObject.Find("DropperTray").tag = "NotMove";
                    collisionObject.transform.localPosition = new Vector3(131, 339, 0);
                    StaticVariables.dropperCollide = true;
                    StaticVariables.leftSwelling = true;
                    // Only the left side also calls SadExpressionInitiate(1) through
                    // _faceExpressions.
                    _faceExpressions.SadExpressionInitiate(1);
                }


            }
            else if (this.gameObject.name == "EyeMachineCollider" && collisionObject.name == "machine")
            {
                // The eye machine is locked in place: the target's collider is destroyed, the
                // machine's collider disabled and its tag set to NotMove. It then moves under
                // FirstScreen at sibling index 6 and is placed at (243, 118).
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("FirstScreen").transform);
                collisionObject.transform.SetSiblingIndex(6);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(243, 118, 0);
                GameObject.Find("handHint").GetComponent<Image>().enabled = false;
                // handHint's tween endpoints are set to (74, -183) and (55, 38) while the hint is
                // hidden. The second machine branch writes the same pair.
                GameObject.Find("handHint").GetComponent<TweenPosition>().from = new Vector2(74, -183);
                GameObject.Find("handHint").GetComponent<TweenPosition>().to = new Vector2(55, 38);
                // When LeftEyeTest is false, SideTray2 gets a TweenPosition added at run time that
                // runs from x -800 to -180 over 0.5 seconds. LeftGlassColl's BoxCollider2D, which
                // must already exist, is switched on so lenses can be dropped on the left glass.
                if (!StaticVariables.LeftEyeTest)
                {
                    // The settings that follow go to whichever TweenPosition GetComponent finds
                    // first on SideTray2. That is the added one when the tray had none before.
                    GameObject.Find("SideTray2").AddComponent<TweenPosition>();
                    GameObject.Find("SideTray2").GetComponent<TweenPosition>().from = new Vector3(-800, 0, 0);
                    GameObject.Find("SideTray2").GetComponent<TweenPosition>().to = new Vector3(-180, 0, 0);
                    GameObject.Find("SideTray2").GetComponent<TweenPosition>().duration = 0.5f;
                    GameObject.Find("LeftGlassColl").GetComponent<BoxCollider2D>().enabled = true;

                }

            }

            else if (this.gameObject.name == "EyeMachineCollider2" && collisionObject.name == "machine2")
            {
                // Second machine: same lock-in under FirstScreen at index 6, at (-201, 117). All
                // five lens colliders are then enabled, which makes the lens branches below
                // reachable, and SideTray2 slides over.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("FirstScreen").transform);
                collisionObject.transform.SetSiblingIndex(6);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-201, 117, 0f);
                GameObject.Find("Lens1").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("Lens2").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("Lens3").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("Lens4").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("Lens5").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("handHint").GetComponent<Image>().enabled = false;
                GameObject.Find("handHint").GetComponent<TweenPosition>().from = new Vector2(74, -183);
                GameObject.Find("handHint").GetComponent<TweenPosition>().to = new Vector2(55, 38);
                // Only x is animated, to local 180 over 0.5 seconds with linear easing. y and z
                // keep their current values.
                iTween.MoveTo(GameObject.Find("SideTray2").gameObject, iTween.Hash("x", 180, "time", 0.5f, "easeType",
                        iTween.EaseType.linear, "islocal", true));

            }
            else if (this.gameObject.name == "LeftGlassColl" || this.gameObject.name == "RightGlassColl")
            {
                // Both glasses share this block. The lens's landing point depends only on which
                // glass was hit: (308, 109) for the left glass and (-262, 109) for the right.
                if (collisionObject.name == "Lens1")
                {
                    // Each lens locks itself on contact (collider disabled, tagged NotMove), shows
                    // wordsBoard and runs LensFixingAnimation, whether or not it is the right
                    // lens.
                    MSState.audioClipSound(23);
                    collisionObject.tag = "NotMove";
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    GameObject.Find("wordsBoard").GetComponent<Image>().enabled = true;
                    if (this.gameObject.name == "LeftGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(308, 109, 0f);
                    }
                    else if (this.gameObject.name == "RightGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-262, 109, 0f);
                    }
                    StartCoroutine("LensFixingAnimation", collisionObject.gameObject);
                    // A lens matches when its number equals EyeGlassTestNo: Lens1 matches 1, Lens2
                    // matches 2, and so on. A match shows board_3 and destroys the glass's
                    // collider, so no further lens can be tried on it. A mismatch keeps the glass
                    // collider, so another enabled lens can still be dropped there.
                    if (StaticVariables.EyeGlassTestNo == 1)
                    {
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_3");
                        Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("LensMatch", collisionObject.gameObject);
                    }
                    else
                    {
                        StartCoroutine("LensNotMatching", collisionObject.gameObject);
                        // Random.Range with int arguments excludes the upper bound, so a mismatch
                        // loads board_1 or board_2, never board_3. Resources.Load returns null
                        // when no sprite exists at the path, which would leave the Image without a
                        // sprite.
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_" + Random.Range(1, 3));



                    }
                }
                else if (collisionObject.name == "Lens2")
                {
                    // Lens2 follows the Lens1 steps and matches when EyeGlassTestNo is 2.
                    MSState.audioClipSound(23);
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    collisionObject.tag = "NotMove";
                    GameObject.Find("wordsBoard").GetComponent<Image>().enabled = true;
                    if (this.gameObject.name == "LeftGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(308, 109, 0f);
                    }
                    else if (this.gameObject.name == "RightGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-262, 109, 0f);
                    }
                    StartCoroutine("LensFixingAnimation", collisionObject.gameObject);
                    if (StaticVariables.EyeGlassTestNo == 2)
                    {
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_3");
                        Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("LensMatch", collisionObject.gameObject);
                    }
                    else
                    {
                        StartCoroutine("LensNotMatching", collisionObject.gameObject);
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_" + Random.Range(1, 3));



                    }
                }
                else if (collisionObject.name == "Lens3")
                {
                    // Lens3 follows the Lens1 steps and matches when EyeGlassTestNo is 3.
                    MSState.audioClipSound(23);
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    collisionObject.tag = "NotMove";
                    GameObject.Find("wordsBoard").GetComponent<Image>().enabled = true;
                    if (this.gameObject.name == "LeftGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(308, 109, 0f);
                    }
                    else if (this.gameObject.name == "RightGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-262, 109, 0f);
                    }
                    StartCoroutine("LensFixingAnimation", collisionObject.gameObject);
                    if (StaticVariables.EyeGlassTestNo == 3)
                    {
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_3");
                        Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("LensMatch", collisionObject.gameObject);
                    }
                    else
                    {
                        StartCoroutine("LensNotMatching", collisionObject.gameObject);
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_" + Random.Range(1, 3));



                    }
                }
                else if (collisionObject.name == "Lens4")
                {
                    // Lens4 follows the Lens1 steps and matches when EyeGlassTestNo is 4.
                    MSState.audioClipSound(23);
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    collisionObject.tag = "NotMove";
                    GameObject.Find("wordsBoard").GetComponent<Image>().enabled = true;
                    if (this.gameObject.name == "LeftGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(308, 109, 0f);
                    }
                    else if (this.gameObject.name == "RightGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-262, 109, 0f);
                    }
                    StartCoroutine("LensFixingAnimation", collisionObject.gameObject);
                    if (StaticVariables.EyeGlassTestNo == 4)
                    {
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_3");
                        Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("LensMatch", collisionObject.gameObject);
                    }
                    else
                    {
                        StartCoroutine("LensNotMatching", collisionObject.gameObject);
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_" + Random.Range(1, 3));



                    }
                }
                else if (collisionObject.name == "Lens5")
                {
                    // Lens5 follows the Lens1 steps and matches when EyeGlassTestNo is 5. Its
                    // collider is switched off before the sound plays.
                    collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                    MSState.audioClipSound(23);
                    collisionObject.tag = "NotMove";
                    GameObject.Find("wordsBoard").GetComponent<Image>().enabled = true;
                    if (this.gameObject.name == "LeftGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(308, 109, 0f);
                    }
                    else if (this.gameObject.name == "RightGlassColl")
                    {
                        collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-262, 109, 0f);
                    }
                    StartCoroutine("LensFixingAnimation", collisionObject.gameObject);
                    if (StaticVariables.EyeGlassTestNo == 5)
                    {
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_3");
                        Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("LensMatch", collisionObject.gameObject);
                    }
                    else
                    {
                        StartCoroutine("LensNotMatching", collisionObject.gameObject);
                        GameObject.Find("wordsBoard").GetComponent<Image>().sprite = Resources.Load<Sprite>("6- Eye_Gameplay/board_" + Random.Range(1, 3));



                    }
                }
            }


            else if (this.gameObject.name == "LaserMachineCollider" && collisionObject.name == "LaserMachineTray")
            {
                // The laser machine goes under FirstScreen at sibling index 7, after the eye
                // machines at index 6, and is parked at (20, 42). The target's collider is left
                // enabled, and LaserAnimation receives the machine.
                collisionObject.tag = "NotMove";
                GameObject.Find("handHint").GetComponent<Image>().enabled = false;
                collisionObject.transform.SetParent(GameObject.Find("FirstScreen").transform);
                collisionObject.transform.SetSiblingIndex(7);
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(20, 42, 0);
                StartCoroutine("LaserAnimation", collisionObject.gameObject);

            }
            else if (this.gameObject.name == "Eyedirt1" && collisionObject.name == "TweezerTray" && !StaticVariables.DirtAttachToTweezer)
            {
                // Here this component sits on the dirt piece, and the tweezer is the other
                // collider. DirtAttachToTweezer lets the tweezer hold one piece at a time: picking
                // up either piece sets the flag, which blocks the other pickup until the flag is
                // false again.
                MSState.audioClipSound(2);
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                // EyeDirt1 records that this particular piece has been picked up.
                StaticVariables.EyeDirt1 = true;
                StaticVariables.DirtAttachToTweezer = true;
                // The dirt becomes the tweezer's child, is set back to unit scale because
                // SetParent kept its world scale, and sits at (-64, 44) on the tweezer. DirtTray's
                // tween then plays forward.
                this.gameObject.transform.SetParent(collisionObject.transform);
                this.gameObject.transform.localScale = new Vector2(1, 1);
                this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-64, 44);
                GameObject.Find("DirtTray").GetComponent<TweenPosition>().PlayForward();
            }
            else if (this.gameObject.name == "Eyedirt2" && collisionObject.name == "TweezerTray" && !StaticVariables.DirtAttachToTweezer)
            {
                MSState.audioClipSound(2);
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                StaticVariables.DirtAttachToTweezer = true;
                StaticVariables.EyeDirt2 = true;
                this.gameObject.transform.SetParent(collisionObject.transform);
                this.gameObject.transform.localScale = new Vector2(1, 1);
                this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-64, 44);
                GameObject.Find("DirtTray").GetComponent<TweenPosition>().PlayForward();
            }
            else if (this.gameObject.name == "DirtTray" && collisionObject.name == "TweezerTray" && StaticVariables.DirtAttachToTweezer)
            {
                // Dropping on DirtTray requires the flag, meaning a piece is on the tweezer. The
                // tweezer is tagged NotMove, and its first child moves onto this tray, so the dirt
                // must be the tweezer's child at index 0.
                collisionObject.tag = "NotMove";
                collisionObject.transform.GetChild(0).transform.SetParent(this.gameObject.transform);

                // childCount is read after the move. With one child, the piece is the first one
                // dropped and goes to (-40, 10). With two, the new piece sits at index 1 and goes
                // to (50, 10). Any other count leaves positions unchanged, so the tray has to
                // start with no children.
                if (this.gameObject.transform.childCount == 1)
                {
                    this.gameObject.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-40, 10);
                }
                else if (this.gameObject.transform.childCount == 2)
                {
                    this.gameObject.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(50, 10);
                }
                // The tweezer is set to (-45, -4) and handed to MoveBack. DirtAttachToTweezer is
                // not cleared in this branch.
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-45, -4);
                StartCoroutine("MoveBack", collisionObject.gameObject);

            }


        }



        #endregion


        #region level_5


        else if (StaticVariables.LevelSelect == 5)
        {
            // Level 5 has two trimmer images, TrimmerImage and TrimmerImage2. They share the
            // twelve head points HeadColl1 to HeadColl12 and one static counter.
            if (collisionObject.name == "TrimmerImage" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                if (this.gameObject.name == "HeadColl1" || this.gameObject.name == "HeadColl2" || this.gameObject.name == "HeadColl3" || this.gameObject.name == "HeadColl4" || this.gameObject.name == "HeadColl5" || this.gameObject.name == "HeadColl6" || this.gameObject.name == "HeadColl7" || this.gameObject.name == "HeadColl8" || this.gameObject.name == "HeadColl9" || this.gameObject.name == "HeadColl10" || this.gameObject.name == "HeadColl11" || this.gameObject.name == "HeadColl12")
                {
                    // Each head point disables its own collider, so each point counts once.
                    this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    StaticVariables.HeadCollisionCount++;
                    // Nine of the twelve points finish the step, in any mix of the two trimmers.
                    // For example, five from TrimmerImage and four from TrimmerImage2 make 9. The
                    // branch that makes the ninth contact stops the TrimmerSound AudioSource,
                    // zeroes the counter and sends the trimmer's parent back.
                    if (StaticVariables.HeadCollisionCount == 9)
                    {
                        GameObject.Find("TrimmerSound").GetComponent<AudioSource>().Stop();
                        StaticVariables.HeadCollisionCount = 0;

                        // The trimmer's parent, not the image, is tagged NotMove and passed to
                        // MoveBack, while the collider destroyed is the image's.
                        collisionObject.transform.parent.tag = "NotMove";
                        Destroy(collisionObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("MoveBack", collisionObject.transform.parent.gameObject);

                    }
                }
            }
            else if (collisionObject.name == "TrimmerImage2" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Same body as the TrimmerImage branch, matched on TrimmerImage2 and sharing
                // HeadCollisionCount with it.
                if (this.gameObject.name == "HeadColl1" || this.gameObject.name == "HeadColl2" || this.gameObject.name == "HeadColl3" || this.gameObject.name == "HeadColl4" || this.gameObject.name == "HeadColl5" || this.gameObject.name == "HeadColl6" || this.gameObject.name == "HeadColl7" || this.gameObject.name == "HeadColl8" || this.gameObject.name == "HeadColl9" || this.gameObject.name == "HeadColl10" || this.gameObject.name == "HeadColl11" || this.gameObject.name == "HeadColl12")
                {
                    this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    StaticVariables.HeadCollisionCount++;
                    if (StaticVariables.HeadCollisionCount == 9)
                    {
                        GameObject.Find("TrimmerSound").GetComponent<AudioSource>().Stop();
                        StaticVariables.HeadCollisionCount = 0;

                        collisionObject.transform.parent.tag = "NotMove";
                        Destroy(collisionObject.GetComponent<BoxCollider2D>());
                        StartCoroutine("MoveBack", collisionObject.transform.parent.gameObject);

                    }
                }
            }

            else if (this.gameObject.name == "knifeColl" && collisionObject.name == "movingKnife" && iTween.Count(collisionObject.gameObject) <= 0)
            {

                // Level 5 knife: snapped to (100, -250), then moved in local space to (-78, -59)
                // and rotated to z 340 over 0.5 seconds. circleHint is hidden and the knife tagged
                // Untagged.
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("KnifeTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(100, -250, 0f);
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-78, -59, 0f), "time", 0.5f, "islocal", true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 340, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "SkinLayerCut1" && collisionObject.name == "movingSkinPluckTray" && !StaticVariables.DirtAttachToTweezer)
            {
                // Both skin-cut branches require DirtAttachToTweezer to be false. The germ pickups
                // below set that same static flag, so neither cut can run while a germ is held.
                MSState.audioClipSound(2);
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                // The pluck tool hides its own Image and shows and enables the Image and
                // BoxCollider2D on its first child, which must have both components.
                collisionObject.GetComponent<Image>().enabled = false;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
                collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("SkinLayerCut1").GetComponent<Image>().enabled = false;
                GameObject.Find("SkinLayer2").GetComponent<Image>().enabled = true;
                // SkinPlucked is set by both cut branches and not cleared here. HandTray's
                // TweenPosition then plays forward.
                StaticVariables.SkinPlucked = true;
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayForward();
            }
            else if (this.gameObject.name == "SkinLayerCut2" && collisionObject.name == "movingSkinPluckTray" && !StaticVariables.DirtAttachToTweezer)
            {
                // The second cut shows a separate Skin2Pluck object, enabling its Image and
                // collider, instead of using the tool's child. It also shows jhilli.
                MSState.audioClipSound(2);
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<Image>().enabled = false;
                GameObject.Find("Skin2Pluck").GetComponent<Image>().enabled = true;
                GameObject.Find("Skin2Pluck").GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("SkinLayerCut2").GetComponent<Image>().enabled = false;
                GameObject.Find("jhilli").GetComponent<Image>().enabled = true;
                StaticVariables.SkinPlucked = true;
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayForward();
            }
            else if (this.gameObject.name == "HandTray" && collisionObject.name == "Skin1Pluck" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // HandTray receives a plucked skin piece: the pluck tray is retagged and both
                // colliders are disabled. The piece is then reparented under HandTray at (-86,
                // 116) and scaled to 0.7 over 0.15 seconds.
                GameObject.Find("SkinPluckTray").tag = "NotMove";
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(this.gameObject.transform);
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-86, 116);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("time", 0.15f, "scale", new Vector3(0.7f, 0.7f, 0.7f), "easeType", iTween.EaseType.linear));
                // PlayReverse runs HandTray's tween backwards, the opposite of the forward play
                // started by the cut branches. The piece moves with HandTray as its child, and
                // MoveBack receives the piece.
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayReverse();
                StartCoroutine("MoveBack", collisionObject.gameObject);
            }
            else if (this.gameObject.name == "HandTray" && collisionObject.name == "Skin2Pluck" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Same handling for Skin2Pluck, at the same position and scale.
                GameObject.Find("SkinPluckTray").tag = "NotMove";
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(this.gameObject.transform);
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-86, 116);
                iTween.ScaleTo(collisionObject.gameObject, iTween.Hash("time", 0.15f, "scale", new Vector3(0.7f, 0.7f, 0.7f), "easeType", iTween.EaseType.linear));
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayReverse();
                StartCoroutine("MoveBack", collisionObject.gameObject);
            }

            else if (this.gameObject.name == "GranderColl" && collisionObject.name == "movingGrander" && iTween.Count(collisionObject.gameObject) <= 0)
            {

                // The level 5 grinder plays a granderSound AudioSource instead of an MSState clip
                // and disables, not destroys, the target's collider. It then slides the tool to
                // local (-78, 137) while rotating it to z 340.
                GameObject.Find("granderSound").GetComponent<AudioSource>().Play();
                GameObject.Find("circleHint").GetComponent<Image>().enabled = false;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("GrandarTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 50, 0f);
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("position", new Vector3(-78, 137, 0f), "time", 0.5f, "islocal", true));
                iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 340, "easetype",
                           iTween.EaseType.easeInOutSine, "time", 0.5f));
                // Grinderblade starts repeating as in levels 1 and 4, but no GranderAnim coroutine
                // is started in this level. The grinder is also tagged Untagged.
                InvokeRepeating("Grinderblade", 0.02f, 0.5f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                collisionObject.tag = "Untagged";

            }
            else if (this.gameObject.name == "StickColl" && collisionObject.name == "movingStick" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The level 5 stick also swaps to its first child's Image, and that child is
                // tagged Untagged. The next hint shown is StickDrag1.
                GameObject.Find("stickHint").GetComponent<Image>().enabled = false;
                GameObject.Find("StickDrag1").GetComponent<Image>().enabled = true;
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("StickTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(166, 394, 0f);
                collisionObject.GetComponent<Image>().enabled = false;
                collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
                collisionObject.transform.GetChild(0).tag = "Untagged";


            }
            else if (this.gameObject.name == "Brain2" && collisionObject.name == "movingScissorCotton" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Each cotton pass on Brain2 shrinks it: the target scale is the current
                // localScale minus (0.1, 0.1, 1). From (1, 1, 1) it goes to (0.9, 0.9, 0) over 0.3
                // seconds. Meanwhile the cotton rises to local y 150.
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                MSState.audioClipSound(2);
                GameObject.Find("ScissorCottonTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-50, 62, 0f);
                iTween.MoveTo(collisionObject.gameObject, iTween.Hash("y", 150, "time", 0.3f, "islocal", true));
                iTween.ScaleTo(this.gameObject, iTween.Hash("time", 0.3f, "scale", this.gameObject.transform.localScale - new Vector3(0.1f, 0.1f, 1f), "easeType", iTween.EaseType.linear));

                StartCoroutine("MoveBack", collisionObject.gameObject);
                // Brain2's collider is left on, so every pass that reaches this branch counts.
                // BrainInCount rises by one and is not tested here.
                StaticVariables.BrainInCount++;
            }

            else if (this.gameObject.name == "germ1" && collisionObject.name == "movingScissorGerms" && !StaticVariables.DirtAttachToTweezer)
            {
                // The germ pickup mirrors the level 6 dirt pickup with the scissors as carrier:
                // the germ becomes the scissors' child at (43, 109). HandTray's collider is
                // enabled so the drop branch below can fire.
                GameObject.Find("germHint1").GetComponent<Image>().enabled = false;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                StaticVariables.EyeDirt1 = true;
                StaticVariables.DirtAttachToTweezer = true;
                this.gameObject.transform.SetParent(collisionObject.transform);
                this.gameObject.transform.localScale = new Vector2(1, 1);
                this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(43, 109);
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayForward();
                GameObject.Find("HandTray").GetComponent<BoxCollider2D>().enabled = true;
            }
            else if (this.gameObject.name == "germ2" && collisionObject.name == "movingScissorGerms" && !StaticVariables.DirtAttachToTweezer)
            {
                GameObject.Find("germHint2").GetComponent<Image>().enabled = false;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                StaticVariables.DirtAttachToTweezer = true;
                StaticVariables.EyeDirt2 = true;
                this.gameObject.transform.SetParent(collisionObject.transform);
                this.gameObject.transform.localScale = new Vector2(1, 1);
                this.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(43, 109);
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayForward();
                GameObject.Find("HandTray").GetComponent<BoxCollider2D>().enabled = true;
            }
            else if (this.gameObject.name == "HandTray" && collisionObject.name == "movingScissorGerms" && StaticVariables.DirtAttachToTweezer)
            {
                // Dropping on HandTray requires a germ on the scissors. The childCount guard skips
                // the move when the scissors carry nothing, but the position updates below still
                // run.
                collisionObject.tag = "NotMove";
                if (collisionObject.transform.childCount > 0)
                    collisionObject.transform.GetChild(0).transform.SetParent(this.gameObject.transform);

                // HandTray's child count after the move decides placement. Two children means the
                // first germ arrived, at index 1, and goes to (-4, 36); three means the second, at
                // index 2, goes to (-140, 36). The counts assume HandTray holds exactly one other
                // child when the first germ arrives.
                if (this.gameObject.transform.childCount == 2)
                {
                    this.gameObject.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(-4, 36);
                }
                else if (this.gameObject.transform.childCount == 3)
                {
                    this.gameObject.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(-140, 36);
                }
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-45, -4);
                StartCoroutine("MoveBack", collisionObject.gameObject);

            }
            else if (collisionObject.name == "movingdropper")
            {
                // Level 5 dropper: a single target, with the dropper placed at local (-40, 424).
                if (this.gameObject.name == "dropperColl")
                {
                    GameObject.Find("dropperHint").GetComponent<Image>().enabled = false;
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    GameObject.Find("DropperTray").tag = "NotMove";
                    collisionObject.transform.localPosition = new Vector3(-40, 424, 0);
                    StaticVariables.dropperCollide = true;
                }

            }
            else if (collisionObject.name == "body")
            {
                // Level 5 injection: snapped to (80, 100), rotated to z 120 and moved to local
                // (175, 324).
                if (this.gameObject.name == "injectionColl")
                {
                    GameObject.Find("InjectionHint").GetComponent<Image>().enabled = false;
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());

                    GameObject.Find("InjectionTray").tag = "NotMove";
                    collisionObject.transform.parent.localPosition = new Vector3(80, 100, 0);
                    iTween.RotateTo(collisionObject.transform.parent.gameObject, iTween.Hash("z", 120, "time", 0.5f));
                    iTween.MoveTo(collisionObject.transform.parent.gameObject, iTween.Hash("position", new Vector3(175, 324, 0f), "time", 0.5f, "islocal", true));
                    StaticVariables.isInjectionHandle = true;

                }

            }
            else if (this.gameObject.name == "BrainPlateColl" && collisionObject.name == "movingBrainPlate" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The brain plate is reparented under Character at (-43, 330), and ScrewLayer
                // slides to local x 0 over 0.5 seconds. The SkinColl branch later sends ScrewLayer
                // to x 800.
                GameObject.Find("PlateHint").GetComponent<Image>().enabled = false;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("BrainPlateTray").tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("Character").transform);
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-43, 330);
                iTween.MoveTo(GameObject.Find("ScrewLayer").gameObject, iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            }
            else if (this.gameObject.name == "ScrewColl1" && collisionObject.name == "screw1" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The six screw slots follow one template: slot and screw colliders disabled, the
                // screw tagged NotMove and moved under movingBrainPlate at sibling index 4, then
                // placed at its own fixed coordinates. Unlike level 4, the position is a literal
                // value, not the slot's localPosition.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint1").GetComponent<Image>().enabled = false;

                collisionObject.tag = "NotMove";
                // GameObject.Find only sees active objects, so these branches must run before
                // SkinColl deactivates movingBrainPlate. After that, Find returns null and the
                // SetParent call throws.
                collisionObject.transform.SetParent(GameObject.Find("movingBrainPlate").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-204, -110, 0);

                // Starting from 0, the shared ScrewCount reaches 6 after all six screws are
                // placed. The screw placed sixth is passed to ScrewFitDone before the count is
                // reset.
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 6)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "ScrewColl2" && collisionObject.name == "screw2" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Screw 2 goes to (-221, -90) on the plate, with the same counter and completion
                // test.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint2").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("movingBrainPlate").transform);
                // Every screw is inserted at sibling index 4, so each new screw takes that index
                // and the screws placed before it shift to higher indices.
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-221, -90, 0);
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 6)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "ScrewColl3" && collisionObject.name == "screw3" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Screw 3 goes to (-129, 96) on the plate.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint3").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("movingBrainPlate").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-129, 96, 0);
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 6)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "ScrewColl4" && collisionObject.name == "screw4" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Screw 4 goes to (138, 126) on the plate.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint4").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("movingBrainPlate").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(138, 126, 0);
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 6)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "ScrewColl5" && collisionObject.name == "screw5" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Screw 5 goes to (223, 18) on the plate.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint5").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("movingBrainPlate").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(223, 18, 0);
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 6)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "ScrewColl6" && collisionObject.name == "screw6" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Screw 6 goes to (94, -89) on the plate.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewHint6").GetComponent<Image>().enabled = false;

                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.transform.SetParent(GameObject.Find("movingBrainPlate").transform);
                collisionObject.transform.SetSiblingIndex(4);
                collisionObject.transform.localScale = Vector2.one;
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(94, -89, 0);
                StaticVariables.ScrewCount++;
                if (StaticVariables.ScrewCount == 6)
                {
                    StartCoroutine("ScrewFitDone", collisionObject.gameObject);
                    StaticVariables.ScrewCount = 0;
                }

            }
            else if (this.gameObject.name == "ScrewColl1" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Drilling any of the six slots follows one template. The slot collider is
                // destroyed, the drill parked at a slot-specific position with its TweenScale
                // enabled, the matching screw's TweenRotation enabled, and DrillAnim given that
                // screw. ScrewCount rises without a test; starting from 0, it reads 6 after all
                // six drills.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint1").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-56, -28, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw1").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw1").gameObject);
            }
            else if (this.gameObject.name == "ScrewColl2" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Slot 2 drill: parked at (-75, 4), rotating screw2.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint2").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-75, 4, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw2").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw2").gameObject);
            }
            else if (this.gameObject.name == "ScrewColl3" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Slot 3 drill: parked at (12, 188), rotating screw3.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint3").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(12, 188, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw3").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw3").gameObject);
            }
            else if (this.gameObject.name == "ScrewColl4" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Slot 4 drill: parked at (280, 218), rotating screw4.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint4").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(280, 218, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw4").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw4").gameObject);
            }
            else if (this.gameObject.name == "ScrewColl5" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Slot 5 drill: parked at (364, 114), rotating screw5.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint5").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(364, 114, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw5").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw5").gameObject);
            }
            else if (this.gameObject.name == "ScrewColl6" && collisionObject.name == "movingDrillScrew" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Slot 6 drill: parked at (235, 5), rotating screw6.
                Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                MSState.audioClipSound(13);
                GameObject.Find("ScrewHint6").GetComponent<Image>().enabled = false;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ScrewMachineTray").tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(235, 5, 0f);
                collisionObject.GetComponent<TweenScale>().enabled = true;
                GameObject.Find("screw6").GetComponent<TweenRotation>().enabled = true;
                StaticVariables.ScrewCount++;
                StartCoroutine("DrillAnim", GameObject.Find("screw6").gameObject);
            }
            else if (this.gameObject.name == "SkinColl" && collisionObject.name == "SkinLayerTray" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // The skin layer tray closes this stage: HandTray's tween reverses, SkinLayer2 and
                // movingBrainPlate are deactivated, and ScrewLayer slides out to x 800. StepleTray
                // slides in to x 0 after a 0.5 second delay, so the two slides run one after the
                // other.
                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<Image>().enabled = false;
                GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayReverse();
                // SetActive(false) hides these objects from later GameObject.Find calls, which
                // return only active objects, so any later Find for them returns null.
                GameObject.Find("SkinLayer2").SetActive(false);
                GameObject.Find("movingBrainPlate").SetActive(false);
                iTween.MoveTo(GameObject.Find("ScrewLayer").gameObject, iTween.Hash("x", 800, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("StepleTray").gameObject, iTween.Hash("delay", 0.5, "x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("PlateHint").GetComponent<Image>().enabled = false;
                // Stitch hints SewHint1 to SewHint14 are shown, while the stapler branch below
                // accepts points Sew1 to Sew15.
                GameObject.Find("SewHint1").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint2").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint3").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint4").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint5").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint6").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint7").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint8").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint9").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint10").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint11").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint12").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint13").GetComponent<Image>().enabled = true;
                GameObject.Find("SewHint14").GetComponent<Image>().enabled = true;

            }
            else if (collisionObject.name == "movingSteple" && iTween.Count(collisionObject.gameObject) <= 0)
            {
                // Level 5 stapler: the tool is rotated to z -40 and placed at the point's local
                // position plus (121, -106). For example, a point at (0, 200) puts it at (121,
                // 94).
                if (this.gameObject.name == "Sew1" || this.gameObject.name == "Sew2" || this.gameObject.name == "Sew3" || this.gameObject.name == "Sew4" || this.gameObject.name == "Sew5" || this.gameObject.name == "Sew6" || this.gameObject.name == "Sew7" || this.gameObject.name == "Sew8" || this.gameObject.name == "Sew9" || this.gameObject.name == "Sew10" || this.gameObject.name == "Sew11" || this.gameObject.name == "Sew12" || this.gameObject.name == "Sew13" || this.gameObject.name == "Sew14" || this.gameObject.name == "Sew15")
                {
                    Destroy(this.gameObject.GetComponent<BoxCollider2D>());
                    iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", -40, "easetype",
                               iTween.EaseType.easeInOutSine, "time", 0.5f));
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(121, -106, 0f);
                    StartCoroutine("StepleHintInvisible", this.gameObject);
                    MSState.audioClipSound(16);
                    GameObject.Find("StepleTray").tag = "NotMove";
                    StaticVariables.StichesCount++;
                    // As in levels 1 and 4, StichesCount rises with no limit test, and
                    // StichingAnimationHandler receives the point.
                    StartCoroutine("StichingAnimationHandler", this.gameObject);
                }
            }
        }
        #endregion

    }
}
