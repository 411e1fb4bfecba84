/*
 * Plays scripted tool animations as coroutines for a grinder, tweezers and a bottle. Each
 * coroutine looks up its scene objects by name with GameObject.Find at every step and drives them
 * with iTween moves, rotations and scales, with WaitForSeconds pauses between steps. The grinder
 * and bottle coroutines choose their path from StaticVariables.LevelSelect, which is either 1 or
 * 4; any other value skips to the shared ending. Each coroutine ends by starting MoveBack with the
 * tool it was given. The order of steps matters because GameObject.Find skips inactive objects, so
 * an object must be found before it is deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class CollisionCheck : MonoBehaviour
{
    /// <summary>
    /// In level 1 the collider name picks the upper or lower bone path, and any other name does
    /// nothing before the shared ending; level 4 ignores the name.
    /// </summary>
    IEnumerator GranderAnim(GameObject obj)
    {
        if(StaticVariables.LevelSelect  == 1)
        {
            if (obj.name == "GranderColl1")
            {
                yield return new WaitForSeconds(1);
                // The 0.8 s wait outlasts this 0.5 s move, so the rotation below starts only after
                // the grinder has stopped.
                iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("y", -2, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.8f);
                // The rotation and the move below start together and both run for 0.5 s.
                iTween.RotateTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("z", 90, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));

                iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("position", new Vector3(0, 43, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));


                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("x", 140, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.8f);
                iTween.RotateTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("z", 0, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));

                iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("position", new Vector3(-2, 43, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));


                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("y", 96, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);
                // Turning off TweenScale and cancelling the string-named "Grinderblade" invoke on
                // this behaviour stops the blade effect before the bone piece is cut.
                GameObject.Find("movingGrander").GetComponent<TweenScale>().enabled = false;
                CancelInvoke("Grinderblade");


                GameObject.Find("upperBone").GetComponent<Image>().enabled = false;
                // The piece rises to local y 144 in 0.3 s, then drops to 90 in 0.1 s, which gives
                // a short bounce.
                iTween.MoveTo(GameObject.Find("upperBonePiece"), iTween.Hash("y", 144, "time", 0.3f, "islocal", true));
                yield return new WaitForSeconds(0.3f);
                iTween.MoveTo(GameObject.Find("upperBonePiece"), iTween.Hash("y", 90, "time", 0.1f, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                // Reparenting to the hierarchy root makes the next local x of 800 relative to the
                // root, so the piece slides off screen.
                GameObject.Find("upperBonePiece").transform.SetParent(obj.transform.root.transform);
                iTween.MoveTo(GameObject.Find("upperBonePiece"), iTween.Hash("x", 800, "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
                // This is the last lookup of movingGrander in this branch, because GameObject.Find
                // cannot find it once it is inactive.
                GameObject.Find("movingGrander").SetActive(false);
                GameObject.Find("GrandarTray").GetComponent<Image>().enabled = true;
                // The string form of StartCoroutine runs ButtonViberation on this component with
                // the tray as its argument.
                StartCoroutine("ButtonViberation", GameObject.Find("GrandarTray").gameObject);
                yield return new WaitForSeconds(0.8f);



                // The tray leaves after the 0.8 s wait, and the clip enters 0.5 s later, once the
                // tray has gone.
                iTween.MoveTo(GameObject.Find("GrandarTray").gameObject, iTween.Hash("x", -800, "time", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(GameObject.Find("upperBoneClip").gameObject, iTween.Hash("x", 0, "time", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = true;
            }
            else if (obj.name == "GranderColl2")
            {
                // The lower cut moves the grinder only along local x, with no first rotation.
                yield return new WaitForSeconds(1.2f);
                iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("x", 187, "time", 0.8f, "easeType", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(0.5f);
                GameObject.Find("movingGrander").GetComponent<TweenScale>().enabled = false;
                CancelInvoke("Grinderblade");

                // The piece goes to local y -144, then back to -124 after 0.3 s, the mirror image
                // of the upper piece bounce.
                iTween.MoveTo(GameObject.Find("lowerBonePiece"), iTween.Hash("y", -144, "time", 0.3f, "islocal", true));
                yield return new WaitForSeconds(0.3f);
                iTween.MoveTo(GameObject.Find("lowerBonePiece"), iTween.Hash("y", -124, "time", 0.1f, "islocal", true));

                // The grinder turns back to z 0 while the bone piece is still settling.
                iTween.RotateTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("z", 0, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));


                yield return new WaitForSeconds(1.5f);
                GameObject.Find("lowerBonePiece").transform.SetParent(obj.transform.root.transform);
                iTween.MoveTo(GameObject.Find("lowerBonePiece"), iTween.Hash("x", 800, "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
                GameObject.Find("movingGrander").SetActive(false);
                GameObject.Find("GrandarTray").GetComponent<Image>().enabled = true;
                StartCoroutine("ButtonViberation", GameObject.Find("GrandarTray").gameObject);
                yield return new WaitForSeconds(0.8f);
                iTween.MoveTo(GameObject.Find("GrandarTray").gameObject, iTween.Hash("x", -800, "time", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
                yield return new WaitForSeconds(0.5f);
                iTween.MoveTo(GameObject.Find("lowerBoneClip").gameObject, iTween.Hash("x", 0, "time", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
                GameObject.Find("arrowHint").GetComponent<Image>().enabled = true;
            }
        }
        else if (StaticVariables.LevelSelect == 4)
        {
            // Level 4 rotates the grinder to z 120 for a full second before moving it.
            iTween.RotateTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("z", 120, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("movingGrander").gameObject, iTween.Hash("position", new Vector3(-32, 172, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("movingGrander").GetComponent<TweenScale>().enabled = false;
            CancelInvoke("Grinderblade");
            yield return new WaitForSeconds(0.5f);



            // The name "UpperBonepiece" differs in case from level 1's "upperBonePiece", and
            // GameObject.Find matches names exactly.
            GameObject.Find("UpperBonepiece").transform.SetParent(obj.transform.root.transform);
            iTween.MoveTo(GameObject.Find("UpperBonepiece"), iTween.Hash("y", 100, "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.8f);
            iTween.MoveTo(GameObject.Find("UpperBonepiece"), iTween.Hash("x", 800, "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.linear));
            GameObject.Find("movingGrander").SetActive(false);
            GameObject.Find("GrandarTray").GetComponent<Image>().enabled = true;
            StartCoroutine("ButtonViberation", GameObject.Find("GrandarTray").gameObject);
            yield return new WaitForSeconds(0.8f);



            iTween.MoveTo(GameObject.Find("GrandarTray").gameObject, iTween.Hash("x", -800, "time", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("upperBoneClip").gameObject, iTween.Hash("x", 0, "time", 0.5, "islocal", true, "easeType", iTween.EaseType.linear));
        }
        // Every path, including a level that matches no branch, reaches this pause and then
        // MoveBack.
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("MoveBack", obj.gameObject);
    }

    /// <summary>
    /// Sends the tweezers to local (-46, -65) and plays the HandTray TweenPosition forward, then
    /// starts MoveBack about 0.6 s after the call.
    /// </summary>
    IEnumerator TweezerAnim(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        // The 0.2 s move ends well within the 0.5 s wait below.
        iTween.MoveTo(obj.gameObject, iTween.Hash("position", new Vector3(-46, -65, 0), "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("HandTray").GetComponent<TweenPosition>().PlayForward();
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("MoveBack", obj.gameObject);
    }


    /// <summary>
    /// Grows the medicine object to unit scale, pours particles and lifts the bottle to a position
    /// set by the level. The two levels differ only in that target position.
    /// </summary>
    IEnumerator bottleAnim(GameObject obj)
    {
        if (StaticVariables.LevelSelect == 1)
        {
            yield return new WaitForSeconds(0.5f);
            // The scale starts 0.5 s after the call and ends at 2.3 s, before MoveBack begins at
            // 2.9 s (0.5 + 0.2 + 2.2).
            iTween.ScaleTo(GameObject.Find("medicine"), iTween.Hash("time", 1.8f, "scale", Vector3.one * 1f, "easeType", iTween.EaseType.linear));
            // The bottle's first child must carry a ParticleSystem, otherwise this line throws.
            obj.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.2f);
            iTween.MoveTo(obj.gameObject, iTween.Hash("position", new Vector3(110, 200, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        }
        else if (StaticVariables.LevelSelect == 4)
        {
            yield return new WaitForSeconds(0.5f);
            iTween.ScaleTo(GameObject.Find("medicine"), iTween.Hash("time", 1.8f, "scale", Vector3.one * 1f, "easeType", iTween.EaseType.linear));
            obj.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.2f);
            iTween.MoveTo(obj.gameObject, iTween.Hash("position", new Vector3(-107, 302, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        }


        // This 2.2 s wait covers the remaining 1.6 s of the medicine scale and the 0.5 s bottle
        // move.
        yield return new WaitForSeconds(2.2f);
        StartCoroutine("MoveBack", obj.gameObject);
    }
}
