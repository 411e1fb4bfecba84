/*
 * Coroutines for UI feedback. One hides the black background after three seconds. One pulses a
 * triggered block, slides it to local x 0, then untags and whitens it and plays sparks and a
 * sound. One scales a button up and back with a TweenScale component that ButtonTweenDestroy
 * removes afterwards.
 */
using UnityEngine;
using System.Collections;

public partial class CollisionCheck : MonoBehaviour {

    IEnumerator BlackBgAnim() {

        //Black Background Animation that disappears after 3 seconds
        yield return new WaitForSeconds(3f);
        GameObject.Find("BlackBg").GetComponent<UnityEngine.UI.Image>().enabled = false;

    }

    IEnumerator NextToolAnimate(GameObject obj) {

        // This function defines the static slot position of the triggered block
        yield return new WaitForSeconds(0f);
        // The pingPong loop keeps the scale swinging between its current size and 1.2 rather than
        // stopping at 1.2.
        iTween.ScaleTo(obj, iTween.Hash("time", 0.2f, "scale", Vector3.one * 1.2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(obj, iTween.Hash("x", 0, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.5f);
        obj.tag = "Untagged";
        obj.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
        GameObject.Find("SparkParticles").GetComponent<ParticleSystem>().Play();
        // MSState is assigned in Start (CollisionCheck.cs).
        MSState.audioClipSound(3, 0f);
    }

    IEnumerator ButtonViberation (GameObject obj) {
        yield return new WaitForSeconds(0.02f);
        // A new TweenScale is added on each press, so the matching removal in ButtonTweenDestroy
        // keeps the components from piling up.
        obj.gameObject.AddComponent<TweenScale>();
        obj.GetComponent<TweenScale>().from = new Vector3(1f, 1f, 1f);
        obj.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
        obj.GetComponent<TweenScale>().duration = 0.1f;
        obj.GetComponent<TweenScale>().enabled = true;

        yield return new WaitForSeconds(0.1f);
        obj.GetComponent<TweenScale>().PlayReverse();
        // The string overload finds the coroutine by its exact method name, so renaming
        // ButtonTweenDestroy breaks this call.
        StartCoroutine("ButtonTweenDestroy", obj.gameObject);

    }

    IEnumerator ButtonTweenDestroy (GameObject gobject) {
        yield return new WaitForSeconds(0.1f);
        Destroy(gobject.GetComponent<TweenScale>());
    }
}
