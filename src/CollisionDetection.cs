/*
 * Runs the step-by-step tool interactions of LevelSelect 2 and 3. When a dragged tool enters a
 * target's 2D trigger, OnTriggerEnter2D picks a branch from the target's name and the tool's name,
 * then plays sounds, moves hints, tweens the tool into place and starts a coroutine. Coroutines
 * started by name finish the step, send the tool's tray out with ToolsMoveOut, and bring the next
 * tray in through CallToolMoveIn, ToolsMoveIn and ToolsPingPong. Progress is kept in shared
 * StaticVariables counters and flags, while the NotMove and Untagged tags on trays and tools mark
 * when a tool is locked or usable again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// One instance sits on each drop target, and its gameObject.name decides which branch of
/// OnTriggerEnter2D can fire, so renaming a target or tool in the scene silently disables its step.
/// Every object is looked up by name with GameObject.Find each time it is used. Those names must
/// therefore be unique and their objects active, because Find returns null for inactive objects and
/// the GetComponent call that follows would then throw.
/// </summary>
public class CollisionDetection : MonoBehaviour
{
	/// <summary>
	/// Sound player shared by every step. audioClipSound receives a clip index and a float, and
	/// that float is 0 in all calls here. Start fills it from the object named SoundEffects, so
	/// that object must exist when the scene starts or every later sound call throws.
	/// </summary>
	SoundEffectPlay MSState;
	TouchingTools touchObj = new TouchingTools();
	// Use this for initialization
	void Start ()
	{
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Unity calls this once when another 2D collider starts overlapping this trigger, so draining
	/// steps such as cotton, a stone or the shower advance once per fresh entry, not once per frame
	/// spent inside. Every branch also requires iTween.Count on the tool to be zero, so a tool
	/// still tweening into place or back to its tray cannot start a second step. Branches that
	/// Destroy this object's BoxCollider2D are one-shot. Colliders that are only disabled, or that
	/// start disabled, can be enabled later, as happens to heartCollider, CluchCollider2 and the
	/// next numbered stitch collider.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		// Only LevelSelect values 2 and 3 do anything, and any other level ignores every entry.
		// Inside the block, branches that differ by level test LevelSelect again and pick
		// per-level positions and rotations.
		if (StaticVariables.LevelSelect == 2 || StaticVariables.LevelSelect == 3) {
			if (gameObject.name == "injectionCollider" && collisionObject.name == "movingInjection" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Injection step: hides the arrow hint, removes this trigger for good, locks the
				// injection tray, sets the shared isInjectionHandle flag, and tweens the tool to
				// local (103, 774) while rotating it to 138 degrees over half a second.
				GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				GameObject.Find ("trayInjection").tag = "NotMove";
				StaticVariables.isInjectionHandle = true;
				iTween.MoveTo (GameObject.Find ("movingInjection").gameObject, iTween.Hash ("position", new Vector3 (103, 774, 0), "time", 0.5f, "islocal", true));
				iTween.RotateTo (GameObject.Find ("movingInjection").gameObject, iTween.Hash ("z", 138f, "duration", 0.5f));
			} else if (gameObject.name == "pyodineCollider" && collisionObject.name == "movingPyodine" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Pyodine step, one-shot: the trigger is removed and the tray locked, the bottle
				// snaps by anchoredPosition to a per-level start point, and bottleAnim takes over
				// the pour, the return to the tray and the next tray's entrance. The snap matters
				// because bottleAnim's MoveTo starts from wherever the bottle sits when it runs.
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				GameObject.Find ("trayPyodine").tag = "NotMove";
				MSState.audioClipSound (10, 0f);
                if (StaticVariables.LevelSelect == 2)
                {
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(117, 586);
                }
                else
                {
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(34, 598);
                }

				GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
				// StartCoroutine with a string finds the method by name at run time and passes at
				// most one argument. Renaming bottleAnim or any other coroutine started this way
				// therefore fails only when the step is reached, with no compile error.
				StartCoroutine ("bottleAnim", collisionObject.gameObject);
			} else if (gameObject.name == "cottonCollider" && (collisionObject.name == "movingCotton" || collisionObject.name == "movingCottonKidney") && iTween.Count (collisionObject.gameObject) <= 0) {
				// Cotton step: each fresh entry lowers the shared cottonAlpha by 0.05 and applies
				// it at once to pyodineImage, because CrossFadeAlpha is given a zero duration. For
				// example, starting from 1, about twenty entries drain it. The next entry finds it
				// at or below zero and finishes the step instead of fading further.
				if (StaticVariables.cottonAlpha > 0) {
					MSState.audioClipSound (17, 0f);
					StaticVariables.cottonAlpha -= 0.05f;
					GameObject.Find ("pyodineImage").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonAlpha, 0f, true);
				} else {
					// Finishing the cotton step disables this trigger rather than destroying it,
					// forces the image fully transparent, and sends the cotton back through
					// MoveBackObjects. It also plays the finishing particles at the position of
					// the object named cottonCollider.
					GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("pyodineImage").GetComponent<Image> ().CrossFadeAlpha (0, 0f, true);
					StartCoroutine ("MoveBackObjects", collisionObject.gameObject);
					GameObject.Find ("trayCotton").tag = "NotMove";
					FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
				}
			} else if (gameObject.name == "markerCollider" && collisionObject.name == "movingMarker" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Marker step: the marker is reparented to character, so the local-space MoveTo
				// that follows is measured in character's space. Setting transform.parent keeps
				// the world position, so the marker does not jump before the tween starts.
				// CircleHint is hidden here and shown again by the first stitch branch.
				GameObject.Find ("trayMarker").tag = "NotMove";
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-86f, 247, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 324, "duration", 0.5f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (100f, 78, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 313, "duration", 0.5f));
				}
			} else if (gameObject.name == "knifeCollider" && collisionObject.name == "movingKnife" && iTween.Count (collisionObject.gameObject) <= 0) {
				// The knife step follows the marker pattern but also disables this trigger, so the
				// knife target fires only once. Its positions and angles are chosen per level.
				GameObject.Find ("trayKnife").tag = "NotMove";
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-96, 212, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 324, "duration", 0.5f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (78, 50, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 312, "duration", 0.5f));
				}
			} else if (gameObject.name == "clipCollider" && collisionObject.name == "movingClip" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Clip step: plays clip 12, locks the tray, reparents the clip to character and
				// re-aims ArrowHint at the next target. ArrowHint is placed under character in
				// level 2 and under shadow in level 3, so its from and to points are read in that
				// parent's space.
				MSState.audioClipSound (12, 0f);
				GameObject.Find ("trayClip").tag = "NotMove";
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
				if (StaticVariables.LevelSelect == 2) {
					HintPosition (new Vector3 (183f, 106f, 0), new Vector3 (248, 99, 0), Quaternion.Euler (0f, 0f, 49), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("character").gameObject);
				} else if (StaticVariables.LevelSelect == 3) {
					HintPosition (new Vector3 (264f, -209, 0), new Vector3 (305f, -232, 0), Quaternion.Euler (0f, 0f, 33.2f), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("shadow").gameObject);
				}
				// The clip is scaled and moved separately per level. Level 3 also hides
				// blurMovingClip2, uses scale 1 instead of 1.12, and turns the clip to 345
				// degrees.
				if (StaticVariables.LevelSelect == 2) {
					iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("scale", new Vector3 (1.12f, 1.12f, 1.12f), "duration", 0.2f));
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-215, 139, 0), "time", 0.2f, "islocal", true));
				} else if (StaticVariables.LevelSelect == 3) {
					GameObject.Find ("blurMovingClip2").GetComponent<Image> ().enabled = false;
					iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "duration", 0.2f));
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-35, 10, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 345, "duration", 0.5f));
				}
			} else if (gameObject.name == "scissorColliderHeart1" && collisionObject.name == "movingScissor" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Scissor target 1 of 4: hides its own circle hint, disables its trigger, and tags
				// both the tray and the scissor NotMove so the tool stays put while
				// ScissorAnimation snips. ScissorAnimation ends the stage once scissorCount
				// reaches 4, and it unlocks the scissor before that.
				GameObject.Find ("CircleHintScissor1").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintScissor1").GetComponent<TweenRotation> ().enabled = false;
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("trayScissor").tag = "NotMove";
				collisionObject.tag = "NotMove";
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 325, "time", 0.8f));
				// The position is set directly rather than tweened, while the rotation still
				// tweens over 0.8 s. The offset is added to this collider's localPosition, so a
				// collider at (10, 20) puts the scissor at (-37, 70).
				collisionObject.transform.localPosition = gameObject.transform.localPosition + new Vector3 (-47, 50, 0);
				StartCoroutine ("ScissorAnimation");
			} else if (gameObject.name == "scissorColliderHeart2" && collisionObject.name == "movingScissor" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Same as target 1, with a 256 degree angle and an offset of (-41, 153).
				GameObject.Find ("CircleHintScissor2").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintScissor2").GetComponent<TweenRotation> ().enabled = false;
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("trayScissor").tag = "NotMove";
				collisionObject.tag = "NotMove";
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 256, "time", 0.8f));
				collisionObject.transform.localPosition = gameObject.transform.localPosition + new Vector3 (-41, 153, 0);
				StartCoroutine ("ScissorAnimation");
			} else if (gameObject.name == "scissorColliderHeart3" && collisionObject.name == "movingScissor" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Same as target 1, with a 71 degree angle and an offset of (115, 71).
				GameObject.Find ("CircleHintScissor3").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintScissor3").GetComponent<TweenRotation> ().enabled = false;
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("trayScissor").tag = "NotMove";
				collisionObject.tag = "NotMove";
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 71, "time", 0.8f));
				collisionObject.transform.localPosition = gameObject.transform.localPosition + new Vector3 (115, 71, 0);
				StartCoroutine ("ScissorAnimation");
			} else if (gameObject.name == "scissorColliderHeart4" && collisionObject.name == "movingScissor" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Same as target 1, with a 337 degree angle and an offset of (-21, 34).
				GameObject.Find ("CircleHintScissor4").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintScissor4").GetComponent<TweenRotation> ().enabled = false;
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("trayScissor").tag = "NotMove";
				collisionObject.tag = "NotMove";
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 337, "time", 0.8f));
				collisionObject.transform.localPosition = gameObject.transform.localPosition + new Vector3 (-21, 34, 0);
				StartCoroutine ("ScissorAnimation");
			} else if (gameObject.name == "handTray" && collisionObject.name == "heart" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Heart dropped on the hand tray: the hand hint stops, the heart is locked, and
				// this trigger is disabled. The heart becomes a child of handTray at scale 0.86
				// and local (-95, 161), so it rides along when MovetOutTray plays the tray's
				// TweenPosition backward and forward.
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				collisionObject.tag = "NotMove";
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				collisionObject.transform.parent = GameObject.Find ("handTray").transform;
				iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("scale", new Vector3 (0.86f, 0.86f, 0.86f), "duration", 0.2f));
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-95, 161, 0), "time", 0.2f, "islocal", true));
				StartCoroutine ("MovetOutTray", GameObject.Find ("handTray").gameObject);
			} else if (gameObject.name == "heartCollider" && collisionObject.name == "heart" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Heart dropped on heartCollider: it is parented to yellowImageHeart at full
				// scale, locked with NotMove, and the hand tray tween plays in reverse.
				// CallToolMoveIn then brings in trayShocked half a second later. MovetOutTray is
				// where heartCollider gets enabled.
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				collisionObject.tag = "NotMove";
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				collisionObject.transform.parent = GameObject.Find ("yellowImageHeart").transform;
				iTween.ScaleTo (collisionObject.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "duration", 0.2f));
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (0, -30, 0), "time", 0.2f, "islocal", true));
				GameObject.Find ("handTray").GetComponent<TweenPosition> ().PlayReverse ();
				StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayShocked").gameObject);
			} else if (gameObject.name == "shockCollider" && collisionObject.name == "movingShocked" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Shock tool: disables this trigger, locks the tray, and tweens the tool, now
				// under character, to (-45, 82) at 303 degrees. No coroutine follows from this
				// branch.
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("trayShocked").tag = "NotMove";
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-45, 82, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 303, "time", 0.3f));
			} else if (collisionObject.name == "movingSteple" && gameObject.name == "stichCollider1" && iTween.Count (collisionObject.gameObject) <= 0) {
				// First staple: after clip 16, CircleHint moves to the next stitch point and is
				// shown again. The staple tray is named traySteple in level 2 and trayStaple in
				// level 3, so the lock uses the name that matches the level. The staple is
				// reparented to character here, and the later stitch branches leave it under that
				// parent.
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				MSState.audioClipSound (16, 0f);

				if (StaticVariables.LevelSelect == 2) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (13f, 220f);
					GameObject.Find ("traySteple").tag = "NotMove";
				} else if (StaticVariables.LevelSelect == 3) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (186f, 29f);
					GameObject.Find ("trayStaple").tag = "NotMove";
				}
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = true;

				// While the staple is tagged NotMove, StichingAnimationHandler plays the press and
				// sets the tag back to Untagged unless StitchDone is set. The MoveTo target is
				// this collider's localPosition plus an offset. In level 2 the offset is (108,
				// 185) at every point, so a collider at (-100, 30) puts the staple at (8, 215).
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (108, 185, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (138, 27, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 348, "time", 0.3f));
				}

				// The handler increments StitchCount and enables the next numbered stitch
				// collider, and this is what chains the five stitch targets together.
				StartCoroutine ("StichingAnimationHandler", collisionObject.gameObject);
			} else if (collisionObject.name == "movingSteple" && gameObject.name == "stichCollider2" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Stitch points 2 to 4 repeat the first: play clip 16, move CircleHint on to the
				// following point, lock the tray by its per-level name, remove this trigger, and
				// tween the staple beside it. In level 3 the x offset shrinks across the five
				// points from 138 to 120, 105, 85 and 60, while y stays 27.
				MSState.audioClipSound (16, 0f);
				// CircleHint is switched off and straight back on before its position changes, so
				// this branch ends with the hint enabled at the new point.
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = true;

				if (StaticVariables.LevelSelect == 2) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (16f, 123f);
					GameObject.Find ("traySteple").tag = "NotMove";
				} else if (StaticVariables.LevelSelect == 3) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (160, -58f);
					GameObject.Find ("trayStaple").tag = "NotMove";
				}

				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (108, 185, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (120, 27, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 348, "time", 0.3f));
				}
				StartCoroutine ("StichingAnimationHandler", collisionObject.gameObject);
			} else if (collisionObject.name == "movingSteple" && gameObject.name == "stichCollider3" && iTween.Count (collisionObject.gameObject) <= 0) {
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = true;
				if (StaticVariables.LevelSelect == 2) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (13f, 33f);
					GameObject.Find ("traySteple").tag = "NotMove";
				} else if (StaticVariables.LevelSelect == 3) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (142, -145f);
					GameObject.Find ("trayStaple").tag = "NotMove";
				}
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (108, 185, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (105, 27, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 348, "time", 0.3f));
				}
				StartCoroutine ("StichingAnimationHandler", collisionObject.gameObject);
			} else if (collisionObject.name == "movingSteple" && gameObject.name == "stichCollider4" && iTween.Count (collisionObject.gameObject) <= 0) {
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = true;
				if (StaticVariables.LevelSelect == 2) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (12f, -58f);
					GameObject.Find ("traySteple").tag = "NotMove";
				} else if (StaticVariables.LevelSelect == 3) {
					GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (116, -241f);
					GameObject.Find ("trayStaple").tag = "NotMove";
				}

				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (108, 185, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (85, 27, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 348, "time", 0.3f));
				}
				StartCoroutine ("StichingAnimationHandler", collisionObject.gameObject);
			} else if (collisionObject.name == "movingSteple" && gameObject.name == "stichCollider5" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Last stitch point: CircleHint is hidden and not shown again. StitchDone is set
				// before the handler starts, so the handler's final check sends the staple back to
				// its tray and moves on instead of unlocking it.
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = false;
				if (StaticVariables.LevelSelect == 2) {
					GameObject.Find ("traySteple").tag = "NotMove";
				} else if (StaticVariables.LevelSelect == 3) {
					GameObject.Find ("trayStaple").tag = "NotMove";
				}

				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				if (StaticVariables.LevelSelect == 2) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (108, 185, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				} else if (StaticVariables.LevelSelect == 3) {
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (60, 27, 0), "time", 0.2f, "islocal", true));
					iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 348, "time", 0.3f));
				}
				StaticVariables.StitchDone = true;
				StartCoroutine ("StichingAnimationHandler", collisionObject.gameObject);
			} else if (gameObject.name == "tubeHeartCollider" && collisionObject.name == "movingTube" && iTween.Count (collisionObject.gameObject) <= 0) {
				// The tube step mirrors the pyodine pour with fixed coordinates: it snaps the tube
				// to (117, 586). bottleAnimTubeHeart then pours, fades the tube image, hides
				// cutImage and returns the tube.
				MSState.audioClipSound (10, 0f);
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				GameObject.Find ("trayTube").tag = "NotMove";
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (117, 586);
				StartCoroutine ("bottleAnimTubeHeart", collisionObject.gameObject);
			} else if (gameObject.name == "jhilli1" && collisionObject.name == "movingStickKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Stick on jhilli1, one-shot trigger: the stick is reparented to character,
				// stickCountKidney goes up by one, and the stick switches to the stick_2 sprite.
				// After a 1 s delay, both the stick and this jhilli1 object tween over 1.5 s to
				// new points, so they move together. StickMoveBack waits 2.5 s, exactly 1 + 1.5,
				// before restoring the stick.
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				MSState.audioClipSound (22, 0f);
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("trayStickKidney").tag = "NotMove";
				StaticVariables.stickCountKidney++;
				collisionObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("7- Kidney_Gameplay/stick_2");
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 326, "time", 0.3f));
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (203, 25);
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (228, 266), "time", 1.5f, "islocal", true, "delay", 1f));
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-70 , 207), "time", 1.5f, "islocal", true, "delay", 1f));
				StartCoroutine ("StickMoveBack", collisionObject.gameObject);
			} else if (gameObject.name == "jhilli2" && collisionObject.name == "movingStickKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				// jhilli2 repeats the jhilli1 step with its own angle and points. StickMoveBack
				// ends the stage once stickCountKidney reaches 2.
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				MSState.audioClipSound (22, 0f);
				collisionObject.transform.parent = GameObject.Find ("character").transform;
				GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("trayStickKidney").tag = "NotMove";
				StaticVariables.stickCountKidney++;
				collisionObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("7- Kidney_Gameplay/stick_2");
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 147, "time", 0.3f));
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (118, -207);
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (88.5f, -368), "time", 1.5f, "islocal", true, "delay", 1f));
				iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-15 , -212), "time", 1.5f, "islocal", true, "delay", 1f));
				StartCoroutine ("StickMoveBack", collisionObject.gameObject);
			} else if (gameObject.name == "stone1" && collisionObject.name == "movingLaserKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Stone 1 under the laser: each fresh entry starts the laser AudioSource if it is
				// silent and lowers stoneAlpha1 by 0.05, applied at once to this stone's Image.
				// When the alpha is used up, the else branch stops the sound, hides this stone's
				// arrow hint, plays FinishToolParticles2 on the stone, marks stoneDone1, disables
				// the trigger and forces the stone transparent.
				if (StaticVariables.stoneAlpha1 > 0 && !StaticVariables.stoneDone1) {
					if (!GameObject.Find ("laser").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("laser").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.stoneAlpha1 -= 0.05f;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.stoneAlpha1, 0f, true);
				} else {
					GameObject.Find ("laser").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("ArrowHintStone1").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ArrowHintStone1").GetComponent<TweenPosition> ().enabled = false;

					FinishingParticlesStart (GameObject.Find ("FinishToolParticles2").gameObject, gameObject.gameObject);
					StaticVariables.stoneDone1 = true;
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0f, true);
					// Any of the four stones can be finished last, so each stone branch repeats
					// the all-four check. The branch that completes the set sends the laser to
					// (-2, 120) and back through MoveBackObjects, locks its tray, and plays
					// FinishToolParticles1 at cottonCollider.
					if (StaticVariables.stoneDone1 && StaticVariables.stoneDone2 && StaticVariables.stoneDone3 && StaticVariables.stoneDone4) {
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-2, 120, 0), "time", 0.25, "islocal", true));
						StartCoroutine ("MoveBackObjects", collisionObject.gameObject);
						GameObject.Find ("trayLaserKidney").tag = "NotMove";
						FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
					}
				}
			} else if (gameObject.name == "stone2" && collisionObject.name == "movingLaserKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Stones 2 to 4 match stone 1, apart from their own alpha, done flag, arrow hint
				// and finishing particle system (FinishToolParticles3, 4 and 5).
				if (StaticVariables.stoneAlpha2 > 0 && !StaticVariables.stoneDone2) {
					if (!GameObject.Find ("laser").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("laser").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.stoneAlpha2 -= 0.05f;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.stoneAlpha2, 0f, true);
				} else {
					GameObject.Find ("laser").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("ArrowHintStone2").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ArrowHintStone2").GetComponent<TweenPosition> ().enabled = false;

					FinishingParticlesStart (GameObject.Find ("FinishToolParticles3").gameObject, gameObject.gameObject);
					StaticVariables.stoneDone2 = true;
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0f, true);
					if (StaticVariables.stoneDone1 && StaticVariables.stoneDone2 && StaticVariables.stoneDone3 && StaticVariables.stoneDone4) {
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-2, 120, 0), "time", 0.25, "islocal", true));
						StartCoroutine ("MoveBackObjects", collisionObject.gameObject);
						GameObject.Find ("trayLaserKidney").tag = "NotMove";
						FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
					}
				}
			} else if (gameObject.name == "stone3" && collisionObject.name == "movingLaserKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				if (StaticVariables.stoneAlpha3 > 0 && !StaticVariables.stoneDone3) {
					if (!GameObject.Find ("laser").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("laser").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.stoneAlpha3 -= 0.05f;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.stoneAlpha3, 0f, true);
				} else {
					GameObject.Find ("laser").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("ArrowHintStone3").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ArrowHintStone3").GetComponent<TweenPosition> ().enabled = false;

					FinishingParticlesStart (GameObject.Find ("FinishToolParticles4").gameObject, gameObject.gameObject);
					StaticVariables.stoneDone3 = true;
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0f, true);
					if (StaticVariables.stoneDone1 && StaticVariables.stoneDone2 && StaticVariables.stoneDone3 && StaticVariables.stoneDone4) {
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-2, 120, 0), "time", 0.25, "islocal", true));
						StartCoroutine ("MoveBackObjects", collisionObject.gameObject);
						GameObject.Find ("trayLaserKidney").tag = "NotMove";
						FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
					}
				}
			} else if (gameObject.name == "stone4" && collisionObject.name == "movingLaserKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				if (StaticVariables.stoneAlpha4 > 0 && !StaticVariables.stoneDone4) {
					if (!GameObject.Find ("laser").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("laser").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.stoneAlpha4 -= 0.05f;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.stoneAlpha4, 0f, true);
				} else {
					GameObject.Find ("laser").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("ArrowHintStone4").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ArrowHintStone4").GetComponent<TweenPosition> ().enabled = false;

					FinishingParticlesStart (GameObject.Find ("FinishToolParticles5").gameObject, gameObject.gameObject);
					StaticVariables.stoneDone4 = true;
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0f, true);
					if (StaticVariables.stoneDone1 && StaticVariables.stoneDone2 && StaticVariables.stoneDone3 && StaticVariables.stoneDone4) {
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-2, 120, 0), "time", 0.25, "islocal", true));
						StartCoroutine ("MoveBackObjects", collisionObject.gameObject);
						GameObject.Find ("trayLaserKidney").tag = "NotMove";
						FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
					}
				}
			} else if (gameObject.name == "knifeZoomCollider" && collisionObject.name == "movingKnifeZoom" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Zoomed knife step: hides CircleHintZoom, locks trayKnifeZoom, disables this
				// trigger, and tweens the knife to (-49, 707) at 324 degrees. Nothing else is
				// chained from here.
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("trayKnifeZoom").tag = "NotMove";
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-49, 707, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 324, "duration", 0.5f));
			} else if (gameObject.name == "CluchCollider1" && collisionObject.name == "movingCluchKidney1" && iTween.Count (collisionObject.gameObject) <= 0) {
				// First cluch: plays clip 12 and points ArrowHintZoom at the next spot under
				// knifeZoomCut. It disables both this trigger and the tool's own collider, so the
				// placed cluch cannot fire again, sets cluch1Done and parks the cluch at (-97,
				// 651). EnableCluch2 reopens the tray for the second cluch half a second later.
				MSState.audioClipSound (12, 0f);
				GameObject.Find ("ArrowHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHintZoom").GetComponent<TweenPosition> ().enabled = false;
				HintPosition (new Vector3 (66, -7, 0), new Vector3 (124, -4, 0), Quaternion.Euler (0f, 0f, 58), GameObject.Find ("ArrowHintZoom").gameObject, GameObject.Find ("knifeZoomCut").gameObject);
				GameObject.Find ("trayCluchKidney").tag = "NotMove";
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
				StaticVariables.cluch1Done = true;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-97f, 651, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 179, "duration", 0.5f));
				StartCoroutine ("EnableCluch2");
			} else if (gameObject.name == "CluchCollider2" && collisionObject.name == "movingCluchKidney2" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Second cluch: parks at (207, 651). These two parking points are the from values
				// that CluchOpenAnimation hard-codes, so changing one here without the other makes
				// the cluches jump when that tween starts.
				MSState.audioClipSound (12, 0f);
				GameObject.Find ("ArrowHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ArrowHintZoom").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("trayCluchKidney").tag = "NotMove";
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (207f, 651, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 0.2f, "duration", 0.5f));
				StartCoroutine ("CluchOpenAnimation", collisionObject.gameObject);
			} else if (gameObject.name == "showerImage" && collisionObject.name == "movingShowerKidney" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Shower step: each fresh entry starts showerSound if it is silent and lowers
				// showerImageAlpha by 0.08, applied at once to this image. Starting from 1,
				// thirteen entries take it to about -0.04, and the next entry finishes the step.
				// Finishing stops the sound, hides ArrowHintZoom, disables the trigger, sends the
				// shower through MoveBackObjects, which then closes the cluches, and plays
				// FinishToolParticles1 at cottonCollider.
				if (StaticVariables.showerImageAlpha > 0) {
					if (!GameObject.Find ("showerSound").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("showerSound").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.showerImageAlpha -= 0.08f;
					gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.showerImageAlpha, 0f, true);
				} else {
					GameObject.Find ("showerSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("ArrowHintZoom").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ArrowHintZoom").GetComponent<TweenPosition> ().enabled = false;
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (25, -8, 0), "time", 0.25, "islocal", true));
					StartCoroutine ("MoveBackObjects", collisionObject.gameObject);
					GameObject.Find ("trayShowerKidney").tag = "NotMove";
					FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
				}
			} else if (collisionObject.name == "movingStepleZoom" && gameObject.name == "stichColliderZoom1" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Zoomed stitch point 1 works like the main stitch points, but the offset is
				// always (160, 185) at 355 degrees and the staple is reparented to ZoomKidney.
				// CircleHintZoom moves to (8, 74) for point 2, and StichingAnimationHandlerZoom
				// enables stichColliderZoom2 afterwards.
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHintZoom").transform.localPosition = new Vector2 (8, 74);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = true;
				GameObject.Find ("trayStapleZoomKidney").tag = "NotMove";
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				collisionObject.transform.parent = GameObject.Find ("ZoomKidney").transform;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (160, 185, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				StartCoroutine ("StichingAnimationHandlerZoom", collisionObject.gameObject);
			} else if (collisionObject.name == "movingStepleZoom" && gameObject.name == "stichColliderZoom2" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Zoomed points 2 to 4 differ only in where CircleHintZoom goes next: (6, -13),
				// (6, -105) and (1, -197).
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHintZoom").transform.localPosition = new Vector2 (6, -13);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = true;
				GameObject.Find ("trayStapleZoomKidney").tag = "NotMove";
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				collisionObject.transform.parent = GameObject.Find ("ZoomKidney").transform;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (160, 185, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				StartCoroutine ("StichingAnimationHandlerZoom", collisionObject.gameObject);
			} else if (collisionObject.name == "movingStepleZoom" && gameObject.name == "stichColliderZoom3" && iTween.Count (collisionObject.gameObject) <= 0) {
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHintZoom").transform.localPosition = new Vector2 (6, -105);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = true;
				GameObject.Find ("trayStapleZoomKidney").tag = "NotMove";
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				collisionObject.transform.parent = GameObject.Find ("ZoomKidney").transform;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (160, 185, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				StartCoroutine ("StichingAnimationHandlerZoom", collisionObject.gameObject);
			} else if (collisionObject.name == "movingStepleZoom" && gameObject.name == "stichColliderZoom4" && iTween.Count (collisionObject.gameObject) <= 0) {
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("CircleHintZoom").transform.localPosition = new Vector2 (1, -197);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = true;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = true;
				GameObject.Find ("trayStapleZoomKidney").tag = "NotMove";
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				collisionObject.transform.parent = GameObject.Find ("ZoomKidney").transform;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (160, 185, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				StartCoroutine ("StichingAnimationHandlerZoom", collisionObject.gameObject);
			} else if (collisionObject.name == "movingStepleZoom" && gameObject.name == "stichColliderZoom5" && iTween.Count (collisionObject.gameObject) <= 0) {
				// Last zoomed point: hides CircleHintZoom and sets StitchDoneZoom before the
				// handler runs. The handler then returns the staple and moves the ZoomKidney view
				// out.
				MSState.audioClipSound (16, 0f);
				GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
				GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
				GameObject.Find ("trayStapleZoomKidney").tag = "NotMove";
				collisionObject.tag = "NotMove";
				Destroy (gameObject.GetComponent<BoxCollider2D> ());
				StaticVariables.StitchDoneZoom = true;
				collisionObject.transform.parent = GameObject.Find ("ZoomKidney").transform;
				iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", gameObject.transform.localPosition + new Vector3 (160, 185, 0), "time", 0.2f, "islocal", true));
				iTween.RotateTo (collisionObject.gameObject, iTween.Hash ("z", 355, "time", 0.3f));
				StartCoroutine ("StichingAnimationHandlerZoom", collisionObject.gameObject);
			}
		}
	}

	/// <summary>
	/// Returns the stick after a jhilli step. The 2.5 s wait matches the 1 s delay plus the 1.5 s
	/// move started in OnTriggerEnter2D, after which the stick_1 sprite and angle 0 are restored.
	/// After 0.3 s for that rotation, the stick is reparented to movingObjects and tweened to the
	/// tray slot. It is hidden 0.2 s later, when the tray icon is shown again.
	/// </summary>
	IEnumerator StickMoveBack (GameObject image)
	{
		yield return new WaitForSeconds (2.5f);
		image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("7- Kidney_Gameplay/stick_1");
		iTween.RotateTo (image.gameObject, iTween.Hash ("z", 0, "time", 0.3f));
		yield return new WaitForSeconds (0.3f);
		image.transform.parent = GameObject.Find ("movingObjects").transform;
		iTween.MoveTo (image, iTween.Hash ("position", new Vector3 (-25, 137, 0), "time", 0.25, "islocal", true));
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<Image> ().enabled = false;
		GameObject.Find ("trayStickKidney").GetComponent<Image> ().enabled = true;
		// With stickCountKidney below 2, the tray is unlocked and ArrowHint moves under shadow to
		// point at the other jhilli. At 2 or more, the tray slides out to x = 717 and
		// FadeBackgroundImages is sent to the object named GameObject. SendMessage calls that
		// method by name on that object's scripts, so a rename there is not caught at compile
		// time.
		if (StaticVariables.stickCountKidney < 2) {
			GameObject.Find ("trayStickKidney").tag = "Untagged";
			HintPosition (new Vector3 (212, -193, 0), new Vector2 (259f, -205), Quaternion.Euler (0f, 0f, 33.2f), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("shadow").gameObject);
		} else {
			ToolsMoveOut (GameObject.Find ("trayStickKidney").gameObject, GameObject.Find ("trayStickKidney").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayStickKidney").transform.localPosition.y, 0), 0.5f);
			GameObject.Find ("GameObject").SendMessage ("FadeBackgroundImages");
		}
	}

	/// <summary>
	/// Plays one staple press and advances the stitch counter. The 0.6 s wait lets the 0.2 s move
	/// and 0.3 s turn started in OnTriggerEnter2D finish. The staple's first child is then rotated
	/// to 35 degrees and back to 5, 0.3 s each way.
	/// </summary>
	IEnumerator StichingAnimationHandler (GameObject gObject)
	{
		yield return new WaitForSeconds (0.6f);
		iTween.RotateTo (gObject.transform.GetChild (0).gameObject, iTween.Hash ("z", 35, "time", 0.3f));
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (gObject.transform.GetChild (0).gameObject, iTween.Hash ("z", 5, "time", 0.3f));
		yield return new WaitForSeconds (0.3f);
		print ("StitchCount : " + StaticVariables.StitchCount);
		// cutImage shows the sprite for the count before it is incremented. With StitchCount at 1,
		// for example, it loads 5- Heart_Gameplay/cut-1, the count becomes 2, and stichCollider2
		// is enabled. After the fifth point the count is 6, and the <= 5 test stops any lookup
		// past stichCollider5.
		GameObject.Find ("cutImage").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/cut-" + StaticVariables.StitchCount);
		StaticVariables.StitchCount++;
		if (StaticVariables.StitchCount <= 5) {
			GameObject.Find ("stichCollider" + StaticVariables.StitchCount).GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (StaticVariables.LevelSelect == 2) {
			iTween.RotateTo (gObject.gameObject, iTween.Hash ("z", 307, "time", 0.3f));
		} else if (StaticVariables.LevelSelect == 3) {
			iTween.RotateTo (gObject.gameObject, iTween.Hash ("z", 33, "time", 0.3f));
		}
		
		// Only the fifth point sets StitchDone, so earlier presses take the else path and unlock
		// the staple for the next point. On completion the staple returns under movingObjects to
		// (-1, 49) and is hidden with its child, the tray icon reappears and the tray slides out.
		// Level 2 then brings in trayTube, while level 3 sends ScenePopup with GoodJobPopup to
		// GameObject.
		if (StaticVariables.StitchDone) {
			gObject.transform.parent = GameObject.Find ("movingObjects").transform;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo (gObject, iTween.Hash ("position", new Vector3 (-1, 49, 0), "time", 0.25, "islocal", true));
			yield return new WaitForSeconds (0.22f);
			gObject.GetComponent<Image> ().enabled = false;
			gObject.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			if (StaticVariables.LevelSelect == 2) {
				GameObject.Find ("traySteple").GetComponent<Image> ().enabled = true;
				FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("injectionCollider").gameObject);
				ToolsMoveOut (GameObject.Find ("traySteple").gameObject, GameObject.Find ("traySteple").transform.localPosition, new Vector3 (717f, GameObject.Find ("traySteple").transform.localPosition.y, 0), 0.5f);
				StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayTube").gameObject);
			} else if (StaticVariables.LevelSelect == 3) {
				GameObject.Find ("trayStaple").GetComponent<Image> ().enabled = true;
				FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cutImage").gameObject);
				ToolsMoveOut (GameObject.Find ("trayStaple").gameObject, GameObject.Find ("trayStaple").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayStaple").transform.localPosition.y, 0), 0.5f);
				GameObject.Find ("GameObject").SendMessage ("ScenePopup", GameObject.Find ("GoodJobPopup").gameObject);
			}
		} else {
			gObject.transform.gameObject.tag = "Untagged";
		}
	}

	/// <summary>
	/// Zoomed counterpart of StichingAnimationHandler. The press rotates the object named
	/// stapleHandle instead of a child, knifeZoomCut takes the cut sprite for StitchCountZoom, and
	/// the next stichColliderZoom is enabled while the count is 5 or below.
	/// </summary>
	IEnumerator StichingAnimationHandlerZoom (GameObject gObject)
	{
		yield return new WaitForSeconds (0.6f);
		iTween.RotateTo (GameObject.Find ("stapleHandle").gameObject, iTween.Hash ("z", 35, "time", 0.3f));
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (GameObject.Find ("stapleHandle").gameObject, iTween.Hash ("z", 5, "time", 0.3f));
		yield return new WaitForSeconds (0.3f);
		print ("StitchCount : " + StaticVariables.StitchCountZoom);
		GameObject.Find ("knifeZoomCut").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/cut-" + StaticVariables.StitchCountZoom);
		StaticVariables.StitchCountZoom++;
		if (StaticVariables.StitchCountZoom <= 5) {
			GameObject.Find ("stichColliderZoom" + StaticVariables.StitchCountZoom).GetComponent<BoxCollider2D> ().enabled = true;
		}
		
		iTween.RotateTo (gObject.gameObject, iTween.Hash ("z", 307, "time", 0.3f));

		// When StitchDoneZoom is set, the staple and stapleHandle are hidden, the tray slides out,
		// and MoveOutZoomKidney takes the zoomed view away. Otherwise the staple is unlocked for
		// the next point.
		if (StaticVariables.StitchDoneZoom) {
			gObject.transform.parent = GameObject.Find ("movingObjects").transform;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo (gObject, iTween.Hash ("position", new Vector3 (-1, 49, 0), "time", 0.25, "islocal", true));
			yield return new WaitForSeconds (0.22f);
			gObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("stapleHandle").GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayStapleZoomKidney").GetComponent<Image> ().enabled = true;
			FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("stichColliderZoom3").gameObject);
			ToolsMoveOut (GameObject.Find ("trayStapleZoomKidney").gameObject, GameObject.Find ("trayStapleZoomKidney").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayStapleZoomKidney").transform.localPosition.y, 0), 0.5f);
			StartCoroutine ("MoveOutZoomKidney", GameObject.Find ("ZoomKidney").gameObject);
		} else {
			gObject.transform.gameObject.tag = "Untagged";
		}
	}

	/// <summary>
	/// Slides ZoomKidney off screen in two legs after a 2 s pause: first in 0.2 s from where it is
	/// to (-85, -73), then in 0.2 s from there to x = 691. It finally sends FadeOutBackgroundImages
	/// to GameObject.
	/// </summary>
	IEnumerator MoveOutZoomKidney (GameObject image)
	{
		yield return new WaitForSeconds (2.0f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = image.transform.localPosition;
		image.GetComponent<TweenPosition> ().to = new Vector3 (-85, -73, 0);
		image.GetComponent<TweenPosition> ().duration = 0.2f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenPosition> ());
		// Destroy takes effect at the end of the frame. This short wait lets the first
		// TweenPosition go before the second is added and looked up with GetComponent.
		yield return new WaitForSeconds (0.01f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = new Vector3 (-85, -73, 0);
		image.GetComponent<TweenPosition> ().to = new Vector3 (691, -73, 0);
		image.GetComponent<TweenPosition> ().duration = 0.2f;
		image.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenPosition> ());
		GameObject.Find ("GameObject").SendMessage ("FadeOutBackgroundImages");
	}

	/// <summary>
	/// Runs after the heart lands on handTray. After 1 s the tray's TweenPosition plays backward
	/// with the heart on it, and the heart sprite changes to heart2. Two seconds later the tray
	/// plays forward again, heartCollider is enabled and the heart is unlocked.
	/// </summary>
	IEnumerator MovetOutTray (GameObject image)
	{
		yield return new WaitForSeconds (1.0f);
		image.GetComponent<TweenPosition> ().PlayReverse ();
		GameObject.Find ("heart").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/heart2");
		yield return new WaitForSeconds (2.0f);
		image.GetComponent<TweenPosition> ().PlayForward ();
		GameObject.Find ("heartCollider").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("heart").tag = "Untagged";
		// HandHint is re-aimed from (280, -283) to (125, 138), the reverse of the path
		// MoveBackObjects sets for the scissor stage. Its image and tween are switched off while
		// the endpoints change.
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector2 (280f, -283f);
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = new Vector2 (125f, 138f);
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
	}

	/// <summary>
	/// One cut at a scissor target. After 0.5 s it alternates the scissor and scissir sprites 0.2 s
	/// apart and plays clip 21 on each of the three scissor frames. It counts the cut once in
	/// scissorCount.
	/// </summary>
	IEnumerator ScissorAnimation ()
	{
		yield return new WaitForSeconds (0.5f);
		MSState.audioClipSound (21, 0f);
		StaticVariables.scissorCount++;
		GameObject.Find ("movingScissor").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/scissor");
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("movingScissor").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/scissir");
		yield return new WaitForSeconds (0.2f);
		MSState.audioClipSound (21, 0f);
		GameObject.Find ("movingScissor").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/scissor");
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("movingScissor").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/scissir");
		yield return new WaitForSeconds (0.2f);
		MSState.audioClipSound (21, 0f);
		GameObject.Find ("movingScissor").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/scissor");
		// At the fourth cut the stage ends: the heartBeat sound stops, the scissor is locked and
		// sent back under movingObjects, and the heart's TweenScale stops with its scale set to 1.
		// The heart is unlocked and moved under Canvas just before HandHint, so HandHint draws
		// over it. For example, with Canvas children [A, B, HandHint] and the heart appended at
		// index 3, SetSiblingIndex(1) gives [A, heart, B, HandHint]. Below four cuts, the scissor
		// is unlocked, its collider enabled, and it turns back to 0 degrees.
		if (StaticVariables.scissorCount == 4) {
			GameObject.Find ("heartBeat").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("movingScissor").tag = "NotMove";
			GameObject.Find ("movingScissor").transform.parent = GameObject.Find ("movingObjects").transform;
			GameObject.Find ("heart").GetComponent<TweenScale> ().enabled = false;
			GameObject.Find ("heart").transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("heart").tag = "Untagged";
			GameObject.Find ("heart").transform.parent = GameObject.Find ("Canvas").transform;
			GameObject.Find ("heart").transform.SetSiblingIndex (GameObject.Find ("HandHint").transform.GetSiblingIndex () - 1);
			iTween.MoveTo (GameObject.Find ("movingScissor").gameObject, iTween.Hash ("position", new Vector3 (6, 136, 0), "time", 0.25, "islocal", true));
			StartCoroutine ("MoveBackObjects", GameObject.Find ("movingScissor").gameObject);
			FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("injectionCollider").gameObject);
		} else if (StaticVariables.scissorCount < 4) {
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("movingScissor").tag = "Untagged";
			GameObject.Find ("movingScissor").GetComponent<BoxCollider2D> ().enabled = true;
			iTween.RotateTo (GameObject.Find ("movingScissor").gameObject, iTween.Hash ("z", 0, "time", 0.8f));
		}
	}
	
	/// <summary>
	/// Pour sequence for the pyodine bottle, whose first child holds the ParticleSystem that runs
	/// during the pour. After 0.2 s in total, the bottle tilts to 40 degrees in level 2 or -40 in
	/// level 3 while moving to a per-level point. pyodineImage grows to scale 1 over 1.8 s.
	/// </summary>
	IEnumerator bottleAnim (GameObject obj)
	{
		yield return new WaitForSeconds (0.1f);
		obj.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.1f);
		if (StaticVariables.LevelSelect == 2) {
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 40, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (161, 897, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		} else if (StaticVariables.LevelSelect == 3) {
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", -40, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (83f, 750, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		}
		iTween.ScaleTo (GameObject.Find ("pyodineImage"), iTween.Hash ("time", 1.8f, "scale", Vector3.one * 1, "easeType", iTween.EaseType.linear));
		// The 2.2 s wait outlasts the 1.8 s growth. The stream then stops, MoveBackObjects returns
		// the bottle, and the finishing particles play at pyodineCollider.
		yield return new WaitForSeconds (2.2f);
		obj.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();
		StartCoroutine ("MoveBackObjects", obj.gameObject);
		FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("pyodineCollider").gameObject);
	}

	/// <summary>
	/// Pour for the tube, using the level 2 tilt of 40 degrees and the point (161, 897) whatever
	/// the level. After the stream stops, tubeHearteImage fades to transparent over 4 s and
	/// cutImage is hidden before the tube is returned.
	/// </summary>
	IEnumerator bottleAnimTubeHeart (GameObject obj)
	{
		yield return new WaitForSeconds (0.1f);
		obj.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 40, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
		iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (161, 897, 0), "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("tubeHearteImage"), iTween.Hash ("time", 1.8f, "scale", Vector3.one * 1, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (2.2f);
		obj.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("tubeHearteImage").GetComponent<Image> ().CrossFadeAlpha (0, 4, true);
		GameObject.Find ("cutImage").GetComponent<Image> ().enabled = false;
		StartCoroutine ("MoveBackObjects", obj.gameObject);
		FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("tubeHeartCollider").gameObject);
	}
	
	/// <summary>
	/// Returns a finished tool to its tray and starts the next step, chosen by the tool's name
	/// after a 0.5 s pause; a name with no branch here passes through with no effect. Pyodine
	/// brings in trayCotton, cotton brings in trayMarker, and the scissor brings the hand tray
	/// forward. The tube shows GoodJobPopup, the laser brings in trayShowerKidney, the shower
	/// starts CluchCloseAnimation, and the first cluch brings in trayStapleZoomKidney.
	/// </summary>
	IEnumerator MoveBackObjects (GameObject image)
	{
		yield return new WaitForSeconds (0.5f);
		// Pyodine: the cap and bottle both tween back in 0.25 s and are then hidden, and the tray
		// icon is shown. ArrowHint is re-aimed at the next spot, under character in level 2 and
		// under shadow in level 3.
		if (image.name == "movingPyodine") {
			iTween.RotateTo (GameObject.Find ("pyodineCap"), iTween.Hash ("z", 180, "easetype", iTween.EaseType.easeInOutSine, "time", 0.25f));
			iTween.MoveTo (GameObject.Find ("pyodineCap"), iTween.Hash ("position", new Vector3 (-2.7f, 189, 0), "time", 0.25f, "easeType", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (image, iTween.Hash ("position", new Vector3 (-2, 75, 0), "time", 0.25, "islocal", true));
			yield return new WaitForSeconds (0.25f);
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("pyodineCap").GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayPyodine").GetComponent<Image> ().enabled = true;
			// Each tray in this code leaves the same way: ToolsMoveOut from its current local
			// position to x = 717 at the same height, starting after 0.5 s.
			ToolsMoveOut (GameObject.Find ("trayPyodine").gameObject, GameObject.Find ("trayPyodine").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayPyodine").transform.localPosition.y, 0), 0.5f);
			StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayCotton").gameObject);
			if (StaticVariables.LevelSelect == 2) {
				HintPosition (new Vector3 (-150, 192, 0), new Vector3 (-207, 195, 0), Quaternion.Euler (0f, 0f, 235), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("character").gameObject);
			} else if (StaticVariables.LevelSelect == 3) {
				HintPosition (new Vector3 (-23f, -89, 0), new Vector3 (-72f, -64, 0), Quaternion.Euler (0f, 0f, -143), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("shadow").gameObject);
			}
		} else if (image.name == "movingCotton") {
			iTween.MoveTo (image, iTween.Hash ("position", new Vector3 (-2, 75, 0), "time", 0.25, "islocal", true));
			yield return new WaitForSeconds (0.25f);
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayCotton").GetComponent<Image> ().enabled = true;
			ToolsMoveOut (GameObject.Find ("trayCotton").gameObject, GameObject.Find ("trayCotton").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayCotton").transform.localPosition.y, 0), 0.5f);
			StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayMarker").gameObject);
			// CircleHint is switched on here for the marker step that follows.
			GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
			GameObject.Find ("CircleHint").GetComponent<TweenRotation> ().enabled = true;
		} else if (image.name == "movingScissor") {
			// Scissor: ScissorAnimation has already tweened it to (6, 136), so it is hidden at
			// once with no return tween here. After 1 s, handTray plays forward and HandHint is
			// re-aimed from (125, 138) to (280, -283).
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayScissor").GetComponent<Image> ().enabled = true;
			ToolsMoveOut (GameObject.Find ("trayScissor").gameObject, GameObject.Find ("trayScissor").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayScissor").transform.localPosition.y, 0), 0.5f);
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("handTray").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector2 (125f, 138f);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = new Vector2 (280f, -283f);
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
		} else if (image.name == "movingTube") {
			// Tube: the same cap-and-body return as pyodine. The tray then slides out and
			// ScenePopup is sent to GameObject with GoodJobPopup as its argument.
			iTween.RotateTo (GameObject.Find ("tubeCap"), iTween.Hash ("z", 180, "easetype", iTween.EaseType.easeInOutSine, "time", 0.25f));
			iTween.MoveTo (GameObject.Find ("tubeCap"), iTween.Hash ("position", new Vector3 (1.8f, 153.8f, 0), "time", 0.25f, "easeType", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (image, iTween.Hash ("position", new Vector3 (2, 50, 0), "time", 0.25, "islocal", true));
			yield return new WaitForSeconds (0.25f);
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("tubeCap").GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayTube").GetComponent<Image> ().enabled = true;
			ToolsMoveOut (GameObject.Find ("trayTube").gameObject, GameObject.Find ("trayTube").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayTube").transform.localPosition.y, 0), 0.5f);
			GameObject.Find ("GameObject").SendMessage ("ScenePopup", GameObject.Find ("GoodJobPopup").gameObject);
		} else if (image.name == "movingLaserKidney") {
			// Laser: hidden at once and its tray sent out. trayShowerKidney is called in, and
			// ArrowHintZoom is placed under kidneyMask at 268 degrees.
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayLaserKidney").GetComponent<Image> ().enabled = true;
			ToolsMoveOut (GameObject.Find ("trayLaserKidney").gameObject, GameObject.Find ("trayLaserKidney").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayLaserKidney").transform.localPosition.y, 0), 0.5f);
			StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayShowerKidney").gameObject);
			HintPosition (new Vector3 (-49, -31, 0), new Vector3 (-88, -49, 0), Quaternion.Euler (0f, 0f, 268), GameObject.Find ("ArrowHintZoom").gameObject, GameObject.Find ("kidneyMask").gameObject);
		} else if (image.name == "movingShowerKidney") {
			// Shower: hides it, stops its child particle system, and sends the tray out. It then
			// starts CluchCloseAnimation, which closes the cluches and later calls MoveBackObjects
			// again with movingCluchKidney1.
			image.GetComponent<Image> ().enabled = false;
			image.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("trayShowerKidney").GetComponent<Image> ().enabled = true;
			ToolsMoveOut (GameObject.Find ("trayShowerKidney").gameObject, GameObject.Find ("trayShowerKidney").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayShowerKidney").transform.localPosition.y, 0), 0.5f);
			StartCoroutine ("CluchCloseAnimation");
		} else if (image.name == "movingCluchKidney1") {
			// Both cluches tween together to (-13, 36) and are hidden 0.2 s later, when the tray
			// icon is shown. After another 0.2 s the tray slides out, trayStapleZoomKidney comes
			// in, and CircleHintZoom appears at (5, 166), ready for the first zoomed stitch point.
			iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (-13, 36, 0), "time", 0.25f, "easeType", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("movingCluchKidney2").gameObject, iTween.Hash ("position", new Vector3 (-13, 36, 0), "time", 0.25f, "easeType", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (0.2f);
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("movingCluchKidney2").GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayCluchKidney").GetComponent<Image> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			ToolsMoveOut (GameObject.Find ("trayCluchKidney").gameObject, GameObject.Find ("trayCluchKidney").transform.localPosition, new Vector3 (717f, GameObject.Find ("trayCluchKidney").transform.localPosition.y, 0), 0.5f);
			StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayStapleZoomKidney").gameObject);
			GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = false;
			GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = false;
			GameObject.Find ("CircleHintZoom").transform.localPosition = new Vector2 (5, 166);
			GameObject.Find ("CircleHintZoom").GetComponent<Image> ().enabled = true;
			GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation> ().enabled = true;
		}
	}
	
	/// <summary>
	/// After 1 s, plays backward the TweenPosition components that CluchOpenAnimation added,
	/// sliding both cluches from their open points back to their parking points.
	/// CloseZoomInnerKidney then shrinks kidneyMask every 0.1 s.
	/// </summary>
	IEnumerator CluchCloseAnimation ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("movingCluchKidney1").GetComponent<TweenPosition> ().PlayReverse ();
		GameObject.Find ("movingCluchKidney2").GetComponent<TweenPosition> ().PlayReverse ();
		InvokeRepeating ("CloseZoomInnerKidney", 0.1f, 0.1f);
	}

	/// <summary>
	/// One second after the second cluch is parked, adds a 1 s TweenPosition to each cluch. The
	/// second slides from x 207 to 295 and the first from -97 to -218, both at y 651, so they move
	/// apart. OpenZoomInnerKidney widens kidneyMask every 0.1 s alongside.
	/// </summary>
	IEnumerator CluchOpenAnimation (GameObject image)
	{
		yield return new WaitForSeconds (1f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = new Vector3 (207f, 651, 0);
		image.GetComponent<TweenPosition> ().to = new Vector3 (295f, 651, 0);
		image.GetComponent<TweenPosition> ().duration = 1f;
		image.GetComponent<TweenPosition> ().enabled = true;

		GameObject.Find ("movingCluchKidney1").AddComponent<TweenPosition> ();
		GameObject.Find ("movingCluchKidney1").GetComponent<TweenPosition> ().from = new Vector3 (-97f, 651, 0);
		GameObject.Find ("movingCluchKidney1").GetComponent<TweenPosition> ().to = new Vector3 (-218f, 651, 0);
		GameObject.Find ("movingCluchKidney1").GetComponent<TweenPosition> ().duration = 1f;
		GameObject.Find ("movingCluchKidney1").GetComponent<TweenPosition> ().enabled = true;
		InvokeRepeating ("OpenZoomInnerKidney", 0.1f, 0.1f);
	}

	/// <summary>
	/// Called every 0.1 s through InvokeRepeating. While kidneyMask is at most 316 wide, it grows
	/// by 30 and its height stays 540. For example, from width 0 it goes 0, 30, ..., 300, 330 over
	/// eleven calls. The twelfth call sees 330 &gt; 316, stops the repeat, calls in
	/// trayLaserKidney, and shows the four ArrowHintStone hints.
	/// </summary>
	public void OpenZoomInnerKidney ()
	{
		if (GameObject.Find ("kidneyMask").GetComponent<RectTransform> ().sizeDelta.x <= 316f) {
			GameObject.Find ("kidneyMask").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("kidneyMask").GetComponent<RectTransform> ().sizeDelta.x + 30, 540);
		} else {
			CancelInvoke ("OpenZoomInnerKidney");
			StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayLaserKidney").gameObject);
			for (int i = 1; i <= 4; i++) {
				GameObject.Find ("ArrowHintStone" + i).GetComponent<Image> ().enabled = true;
				GameObject.Find ("ArrowHintStone" + i).GetComponent<TweenPosition> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// Shrinks kidneyMask by 30 per call while its width is 0 or more. From 330 it goes 300, ...,
	/// 0, -30, and the following call stops the repeat and sends movingCluchKidney1 through
	/// MoveBackObjects.
	/// </summary>
	public void CloseZoomInnerKidney ()
	{
		if (GameObject.Find ("kidneyMask").GetComponent<RectTransform> ().sizeDelta.x >= 0) {
			GameObject.Find ("kidneyMask").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("kidneyMask").GetComponent<RectTransform> ().sizeDelta.x - 30, 540);
		} else {
			CancelInvoke ("CloseZoomInnerKidney");
			StartCoroutine ("MoveBackObjects", GameObject.Find ("movingCluchKidney1").gameObject);
		}
	}

	/// <summary>
	/// Half a second after the first cluch is placed, unlocks the cluch tray, enables
	/// CluchCollider2 and shows the tray icon again, so the second cluch can be dragged.
	/// </summary>
	IEnumerator EnableCluch2 ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("trayCluchKidney").tag = "Untagged";
		GameObject.Find ("CluchCollider2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("trayCluchKidney").GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Adds a TweenPosition that carries gObj from fromPos to toPos in 0.3 s after the given delay.
	/// It relies on GetComponent returning this new component, so any earlier TweenPosition on gObj
	/// must already be gone. The tween is left on the object afterwards.
	/// </summary>
	public void ToolsMoveOut (GameObject gObj, Vector3 fromPos, Vector3 toPos, float delay)
	{
		gObj.AddComponent<TweenPosition> ();
		gObj.GetComponent<TweenPosition> ().from = fromPos;
		gObj.GetComponent<TweenPosition> ().to = toPos;
		gObj.GetComponent<TweenPosition> ().duration = 0.3f;
		gObj.GetComponent<TweenPosition> ().delay = delay;
	}

	/// <summary>
	/// After 0.5 s, slides the named tray into its slot: in level 2 from where the tray currently
	/// is, in level 3 from x = -780. Names not listed for the current level are ignored, so
	/// trayShocked and trayTube move only in level 2 and the kidney trays only in level 3.
	/// </summary>
	IEnumerator CallToolMoveIn (GameObject image)
	{
		yield return new WaitForSeconds (0.5f);
		if (StaticVariables.LevelSelect == 2) {
			if (image.name == "trayCotton") {
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (23f, 32f, 0));
			} else if (image.name == "trayMarker") {
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (26f, 83f, 0));
			} else if (image.name == "trayShocked") {
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (26f, 95f, 0));
			} else if (image.name == "trayTube") {
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (38f, 66f, 0));
			}
		} else if (StaticVariables.LevelSelect == 3) {
			if (image.name == "trayCotton") {
				ToolsMoveIn (image.gameObject, new Vector3 (-780f, 29f, 0), new Vector3 (26f, 29f, 0));
			} else if (image.name == "trayMarker") {
				ToolsMoveIn (image.gameObject, new Vector3 (-780f, 82f, 0), new Vector3 (30f, 82f, 0));
			} else if (image.name == "trayLaserKidney") {
				ToolsMoveIn (image.gameObject, new Vector3 (-780f, 63f, 0), new Vector3 (34f, 63f, 0));
			} else if (image.name == "trayStapleZoomKidney") {
				ToolsMoveIn (image.gameObject, new Vector3 (-780f, 31f, 0), new Vector3 (11f, 31f, 0));
			} else if (image.name == "trayShowerKidney") {
				ToolsMoveIn (image.gameObject, new Vector3 (-780f, 31f, 0), new Vector3 (32f, 63f, 0));
			}
		}
	}

	/// <summary>
	/// Adds a 0.3 s TweenPosition from fromPos to toPos, then starts ToolsPingPongStart, which
	/// waits for the move to finish before removing it and starting the idle pulse.
	/// </summary>
	public void ToolsMoveIn (GameObject gObj, Vector3 fromPos, Vector3 toPos)
	{
		gObj.AddComponent<TweenPosition> ();
		gObj.GetComponent<TweenPosition> ().from = fromPos;
		gObj.GetComponent<TweenPosition> ().to = toPos;
		gObj.GetComponent<TweenPosition> ().duration = 0.3f;
		StartCoroutine ("ToolsPingPongStart", gObj.gameObject);
	}

	/// <summary>
	/// The 0.5 s wait outlasts the 0.3 s move-in, and the tween is then destroyed so a later
	/// ToolsMoveOut can add its own. ToolsPingPong is called with scale 1 to 1.1 and a spark point
	/// 50 units left of the tray at z = -1.5.
	/// </summary>
	IEnumerator ToolsPingPongStart (GameObject gObj)
	{
		yield return new WaitForSeconds (0.5f);
		Destroy (gObj.GetComponent<TweenPosition> ());
		ToolsPingPong (new Vector3 (1f, 1f, 1f), new Vector3 (1.1f, 1.1f, 1.1f), gObj.gameObject, GameObject.Find ("bottomTray").gameObject, new Vector3 (gObj.transform.localPosition.x - 50, gObj.transform.localPosition.y, -1.5f));
	}

	/// <summary>
	/// Makes a tray usable: resets its colour to opaque white, clears its tag to Untagged, and
	/// plays clip 3. It moves the single shared SparkParticles object under setParent at
	/// particlePos and plays it, so when two trays arrive close together the later call takes the
	/// spark. It then adds a TweenScale that ping-pongs between the two scales in 0.25 s legs.
	/// </summary>
	public void ToolsPingPong (Vector3 fromScale, Vector3 toScale, GameObject gObj, GameObject setParent, Vector3 particlePos)
	{
		gObj.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		gObj.tag = "Untagged";
		GameObject.Find ("SparkParticles").transform.parent = setParent.transform;
		GameObject.Find ("SparkParticles").transform.localPosition = particlePos;
		GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
		MSState.audioClipSound (3, 0f);
		gObj.AddComponent<TweenScale> ();
		gObj.GetComponent<TweenScale> ().from = fromScale;
		gObj.GetComponent<TweenScale> ().to = toScale;
		gObj.GetComponent<TweenScale> ().style = UITweener.Style.PingPong;
		gObj.GetComponent<TweenScale> ().duration = 0.25f;
	}

	/// <summary>
	/// Plays clip 3 and bursts the given particle system at image's local x and y with z = -829,
	/// then stops it after 1 s through FinishingParticlesStop. The image's local coordinates are
	/// copied as the particle's local coordinates, so the burst lands on the image only when both
	/// are measured in matching parent spaces.
	/// </summary>
	public void FinishingParticlesStart (GameObject particle, GameObject image)
	{
		MSState.audioClipSound (3, 0f);
		particle.GetComponent<ParticleSystem> ().transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y, -829);
		particle.GetComponent<ParticleSystem> ().Play ();
		StartCoroutine ("FinishingParticlesStop", particle.gameObject);
	}

	IEnumerator FinishingParticlesStop (GameObject particle)
	{
		yield return new WaitForSeconds (1f);
		particle.GetComponent<ParticleSystem> ().Stop ();
	}

	/// <summary>
	/// Re-aims a looping hint. It reparents image to parent, so fromPos and toPos are read in
	/// parent's space, and sets the rotation. With the image and tween switched off, it writes the
	/// new endpoints, then switches both back on with ping-pong and 0.3 s per leg. Vector3
	/// arguments from callers lose their z, because the parameters are Vector2.
	/// </summary>
	public void HintPosition (Vector2 fromPos, Vector2 toPos, Quaternion rotation, GameObject image, GameObject parent)
	{
		image.transform.parent = parent.transform;
		image.transform.localRotation = rotation;
		image.GetComponent<Image> ().enabled = false;
		image.GetComponent<TweenPosition> ().enabled = false;
		image.GetComponent<TweenPosition> ().from = fromPos;
		image.GetComponent<TweenPosition> ().to = toPos;
		image.GetComponent<Image> ().enabled = true;
		image.GetComponent<TweenPosition> ().enabled = true;
		image.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
		image.GetComponent<TweenPosition> ().duration = 0.3f;
	}
}
