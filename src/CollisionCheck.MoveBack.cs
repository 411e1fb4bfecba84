/*
 * Runs the return animation and follow-up scene changes after a dragged tool finishes its action.
 * MoveBack waits, plays a sound, then branches on StaticVariables.LevelSelect (1 or 4, then 6,
 * then 5) and on the passed object's name. Most branches tween the tool back with iTween, hide the
 * moving tool's Image and show its tray's Image, then either close the step (slide the tray away,
 * show a hint, start NextToolAnimate) or leave the tray for another use. The counters and flags
 * that choose between these outcomes live in StaticVariables. Every object is looked up by name
 * with GameObject.Find at the moment it is needed, so each named object must exist and be active
 * then.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class CollisionCheck : MonoBehaviour 
{
	/// <summary>
	/// Must be started with StartCoroutine, and each yield hands control back to Unity between
	/// steps. A LevelSelect other than 1, 4, 5 or 6, or a name no branch matches, does nothing
	/// after the sound.
	/// </summary>
	IEnumerator MoveBack(GameObject obj)
	{	
		// This 0.3 s pause comes before every branch, so each return sequence starts that long
		// after the call.
		yield return new WaitForSeconds (0.3f);
		MSState.audioClipSound(3, 0 );
		// Levels 1 and 4 share this branch, and only the staple step's stitch target differs
		// between them.
		if(StaticVariables.LevelSelect == 1 || StaticVariables.LevelSelect == 4)
		{
			if (obj.name == "movingBottle") {
				// The cap rotates back to z 0 and moves to its local rest point in the same 0.25 s
				// as the bottle, so both arrive together.
				iTween.RotateTo (GameObject.Find ("cap"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.easeInOutSine, "time", 0.25f));
				iTween.MoveTo (GameObject.Find ("cap"), iTween.Hash ("position", new Vector3 (17.0f, -381.0f, 0f), "time", 0.25f,"easeType", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (obj, iTween.Hash ("position", new Vector3 (-20f, -489, 0f), "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("Particles2").GetComponent<ParticleSystem> ().Play ();
				// The wait matches the 0.25 s tweens, so the bottle's Image is swapped for the
				// tray's only after it has landed.
				yield return new WaitForSeconds (0.25f);
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("cap").GetComponent<Image> ().enabled = false;
				GameObject.Find ("BottleTray").GetComponent<Image>().enabled = true;
				// String-based StartCoroutine looks the method up by name on this component and
				// passes the tray as its one argument.
				StartCoroutine ("ButtonViberation", GameObject.Find ("BottleTray").gameObject);
				yield return new WaitForSeconds (0.5f);
				// With "x" alone, only the local x coordinate is tweened, so the tray slides to
				// 800 and keeps its y. Counting from the call, the hint below appears after 0.3 +
				// 0.25 + 0.5 + 0.3 = 1.35 s.
				iTween.MoveTo (GameObject.Find ("BottleTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.3f);
				GameObject.Find ("arrowHint").GetComponent<Image> ().enabled = true;
				StartCoroutine ("NextToolAnimate", GameObject.Find ("CottonTray"));

			} else if (obj.name == "movingCotton") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (41f, -481, 0f), "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("Particles2").GetComponent<ParticleSystem> ().Play ();
				// CrossFadeAlpha changes only the rendered alpha of the medicine Image, to 0 over
				// 0.3 s. The Image stays enabled.
				GameObject.Find ("medicine").GetComponent<Image> ().CrossFadeAlpha (0f, 0.3f, true);
				yield return new WaitForSeconds (0.25f);
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("CottonTray").GetComponent<Image> ().enabled = true;
				StartCoroutine ("ButtonViberation", GameObject.Find ("CottonTray").gameObject);
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("CottonTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.3f);
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				StartCoroutine ("NextToolAnimate", GameObject.Find ("MarkerTray"));
			} else if (obj.name == "movingTweezer") {
				// RotateTo runs for 0.5 s and MoveTo for 0.25 s, so the tweezer keeps turning
				// after it arrives. The 1 s wait covers both tweens.
				iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 310, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-46f, -300, 0f), "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (1.0f);
				// The tweezer is never hidden. It slides to local x 668 over 1 s while the circle
				// hint is moved to a new anchored spot.
				iTween.MoveTo (obj.gameObject, iTween.Hash ("x", 668, "time", 1.0, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				GameObject.Find ("circleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-38f, 37f);
				GameObject.Find ("HandTray").GetComponent<TweenPosition>().PlayReverse();

				yield return new WaitForSeconds (0.3f);
				StartCoroutine ("NextToolAnimate", GameObject.Find ("GrandarTray"));
			} else if (obj.name == "movingSteple") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (75f, -456, 0f), "time", 0.25f, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.RotateTo (obj.gameObject, iTween.Hash ("z", -40, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
				yield return new WaitForSeconds (0.25f);

				obj.GetComponent<Image>().enabled = false;
				// The staple tool and its first child each carry an Image, so both are hidden.
				// Both the tray's Image and its first child's Image are then shown, keeping the
				// pair in step.
				obj.transform.GetChild (0).GetComponent<Image> ().enabled = false;
				GameObject.Find ("StepleTray").GetComponent<Image> ().enabled = true;
				GameObject.Find ("StepleTray").transform.GetChild(0).GetComponent<Image>().enabled = true;
				// Re-enabling the tool's collider lets it be used again for the next stitch.
				obj.GetComponent<BoxCollider2D>().enabled = true;
				yield return new WaitForSeconds (0.2f);
				// The stitch target is 15 in level 1 and 12 in level 4. In level 4, a count of 12
				// shows the popup and slides the tray away, while a count of 11 falls to the else
				// branch and the tray stays in place.
				if (StaticVariables.StichesCount == 15 && StaticVariables.LevelSelect == 1) {
					// SendMessage calls a method named ScenePopup on the scripts of
					// ControllerObject, passing the popup object as its argument.
					GameObject.Find ("ControllerObject").SendMessage ("ScenePopup", GameObject.Find("GoodJobPopup").gameObject);
					iTween.MoveTo (GameObject.Find ("StepleTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				} else if(StaticVariables.StichesCount == 12 && StaticVariables.LevelSelect == 4){
					GameObject.Find ("ControllerObject").SendMessage ("ScenePopup", GameObject.Find("GoodJobPopup").gameObject);
					iTween.MoveTo (GameObject.Find ("StepleTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				}
				else {
					// Below the target, the tray stays and its tag is set to Unity's default
					// "Untagged".
					GameObject.Find ("StepleTray").tag = "Untagged";
					obj.GetComponent<BoxCollider2D>().enabled = true;
				}
			} else if (obj.name == "movingSew") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-12f, -474, 0f), "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.25f);
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("SewTray").GetComponent<Image> ().enabled = true;
				StartCoroutine ("ButtonViberation", GameObject.Find ("SewTray").gameObject);
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("SewTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("Particles2").GetComponent<ParticleSystem> ().Play ();
				// This branch starts no next tool. The sew step ends with the popup sent in the
				// same frame as the tray slide.
				GameObject.Find ("ControllerObject").SendMessage ("ScenePopup", GameObject.Find("GoodJobPopup").gameObject);

			} else if (obj.name == "movingDrillScrew") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-20f, -412, 0f), "time", 0.25f, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.25f);
				// The drill is deactivated, not just hidden. Once inactive, GameObject.Find can no
				// longer locate it by name.
				obj.SetActive(false);
				GameObject.Find ("ScrewMachineTray").GetComponent<Image>().enabled=true;
				StartCoroutine ("ButtonViberation", GameObject.Find ("ScrewMachineTray").gameObject);
				obj.GetComponent<BoxCollider2D>().enabled = true;

				yield return new WaitForSeconds (0.2f);
				// A ScrewCount of 2 closes the screw step here and brings in the dropper tray and
				// its hint. The level 5 branch uses 6.
				if (StaticVariables.ScrewCount == 2 ) {
					iTween.MoveTo (GameObject.Find ("ScrewMachineTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
					StartCoroutine ("NextToolAnimate", GameObject.Find ("DropperTray"));
					GameObject.Find ("dropperHint1").GetComponent<Image> ().enabled = true;
				} else {
					GameObject.Find ("ScrewMachineTray").tag = "Untagged";
				}
			}
		}
		else if( StaticVariables.LevelSelect == 6)
		{
			// Level 6 matches both moving tools and trays by name. The tweezer and shower cases
			// swap or retint with no return tween.
			if (obj.name == "movingTissue") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (0f, -480, 0f), "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("Particles2").GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (0.25f);
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("TissueTray").GetComponent<Image> ().enabled = true;
				StartCoroutine ("ButtonViberation", GameObject.Find ("TissueTray").gameObject);
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("TissueTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.3f);
				GameObject.Find ("arrowHint1").GetComponent<Image> ().enabled = true;
				GameObject.Find ("arrowHint2").GetComponent<Image> ().enabled = true;
				StartCoroutine ("NextToolAnimate", GameObject.Find ("DropperTray"));
			} else if (obj.name == "LaserMachineTray") {
				// SetParent with one argument keeps the world position, so the tray does not jump.
				// The local MoveTo after it is measured in the bottom bar's space.
				obj.transform.SetParent (GameObject.Find("GamePlay1BottomBar").transform);
				GameObject.Find ("Particles2").GetComponent<ParticleSystem> ().Play ();
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (15.0f, 110f, 0f), "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));	
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (obj.gameObject, iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				// BlackBg is enabled at full alpha and faded to 0 over 1.2 s. ZoomScreenShow on
				// ControllerObject is messaged in the same frame.
				GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;	
				GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0f, 1.2f, true);
				GameObject.Find ("ControllerObject").SendMessage ("ZoomScreenShow");
			} else if (obj.name == "TweezerTray") {
				// Both EyeDirt flags must be true to close this step. If either is false, the tray
				// is untagged, DirtAttachToTweezer is cleared, and nothing else changes.
				if (!StaticVariables.EyeDirt1 || !StaticVariables.EyeDirt2) {
					obj.tag = "Untagged";
					StaticVariables.DirtAttachToTweezer = false;
				} else {
					GameObject.Find ("DirtTray").GetComponent<TweenPosition>().PlayReverse();
					// The spark effect is placed at a fixed local point before each Play: x 95
					// here and x 250 in the shower case.
					GameObject.Find ("SparkParticles").transform.localPosition = new Vector3 (95.0f, 0.0f, -875);
					GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("ShowerTray").tag = "Untagged";
					// A Color32 of 255 on every channel applies no tint, so the shower tray shows
					// its full sprite colour again, undoing the 54-grey tint set in the laser
					// case.
					GameObject.Find ("ShowerTray").GetComponent<Image>().color = new Color32 (255, 255, 255, 255);
					GameObject.Find ("ShowerDirt").GetComponent<BoxCollider2D> ().enabled = true;
				}
			} else if (obj.name == "LaserTool") {
				yield return new WaitForSeconds (1f);
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("Laser-Tray").GetComponent<Image> ().enabled = true;
				// A TweenPosition is added to each eye catcher at run time, given from, to and a
				// 0.5 s duration, and destroyed after the 0.5 s wait.
				GameObject.Find ("EyeCatcher1").AddComponent<TweenPosition>();
				GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition>().from = new Vector2(0.0f,-320f);
				GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition>().to = new Vector2(0.0f,-910f);
				GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition>().duration = 0.5f;
				GameObject.Find ("EyeCatcher2").AddComponent<TweenPosition>();
				GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition>().from = new Vector2(0.0f,471f);
				GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition>().to = new Vector2(0.0f,910f);
				GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition>().duration = 0.5f;
				yield return new WaitForSeconds (0.5f);
				Destroy(GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition>());
				Destroy(GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition>());
				// The two flags work as a two-pass counter. The first laser use sets
				// RightEyeTreated and resets the scene for the other eye, and the second sets
				// LeftEyeTreated and shows the popup. Once both are true, this case only waits and
				// swaps images.
				if (!StaticVariables.RightEyeTreated) {
					StaticVariables.RightEyeTreated = true;
					GameObject.Find ("Eye").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("Eyebrow").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("EyeShine").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("ShowerDirt").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
					GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0f, 3.0f, true);
					GameObject.Find ("Eye-CatcherTray").tag = "Untagged";
					GameObject.Find ("Eye").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("Eyebrow").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("EyeShine").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("ShowerDirt").transform.localScale = new Vector2 (-1f, 1f);
					// The dirt objects are parented to Canvas, placed by anchoredPosition, then
					// moved under ZoomScreen. Because SetParent keeps world position, the spot
					// chosen under Canvas is kept after the move.
					GameObject.Find ("Eyedirt1").transform.SetParent (GameObject.Find ("Canvas").transform);
					GameObject.Find ("Eyedirt2").transform.SetParent (GameObject.Find ("Canvas").transform);
					GameObject.Find ("Eyedirt1").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-152, 93f);
					GameObject.Find ("Eyedirt2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (166, 26f);
					GameObject.Find ("EyeCatcher1").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0.0f, -910f);
					GameObject.Find ("EyeCatcher2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0.0f, 910f);
					// A zero-duration CrossFadeAlpha to 1 restores full alpha at once.
					GameObject.Find ("Eye_layer").GetComponent<Image> ().CrossFadeAlpha (1f, .0f, true);
					GameObject.Find ("ShowerDirt").GetComponent<Image> ().CrossFadeAlpha (1.0f, .0f, true);
					GameObject.Find ("ShowerDirt").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (44f, 85.0f);
					GameObject.Find ("Eyedirt1").transform.SetParent (GameObject.Find ("ZoomScreen").transform);
					// Sibling index sets draw order under ZoomScreen, where later siblings render
					// over earlier ones. Eyedirt2 at 10 draws above Eyedirt1 at 9.
					GameObject.Find ("Eyedirt1").transform.SetSiblingIndex (9);
					GameObject.Find ("Eyedirt2").transform.SetParent (GameObject.Find ("ZoomScreen").transform);
					GameObject.Find ("Eyedirt2").transform.SetSiblingIndex (10);
					StaticVariables.resetGamePlay2Var ();
					StartCoroutine ("BlackBgAnim");
					GameObject.Find ("Eye-CatcherTray").GetComponent<Button> ().interactable = true;
					// The eye-catcher tray's Button is made interactable, and the tweezer, shower
					// and laser trays are tinted dark grey (54 on each colour channel) for the
					// second pass.
					GameObject.Find ("TweezerTray").GetComponent<Image> ().color = new Color32 (54, 54, 54, 255);
					GameObject.Find ("ShowerTray").GetComponent<Image> ().color = new Color32 (54, 54, 54, 255);
					GameObject.Find ("Laser-Tray").GetComponent<Image> ().color = new Color32 (54, 54, 54, 255);
				} else if (!StaticVariables.LeftEyeTreated) {
					StaticVariables.LeftEyeTreated = true;
					GameObject.Find ("Eye").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("Eyebrow").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("EyeShine").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("ShowerDirt").transform.localScale = new Vector2 (-1f, 1f);
					GameObject.Find ("ControllerObject").SendMessage ("ScenePopup", GameObject.Find("GoodJobPopup").gameObject);
				}
			} else if (obj.name == "ShowerTool") {
				// This case has no wait or tween. The shower tool's Image is swapped for its
				// tray's at once, and the Eye_layer collider is enabled.
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("ShowerTray").GetComponent<Image> ().enabled = true;
				GameObject.Find ("Eye_layer").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("SparkParticles").transform.localPosition = new Vector3 (250.0f, 0.0f, -875);
				GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
				// Untagging the laser tray and removing its tint follows the same pattern the
				// tweezer case applies to the shower tray.
				GameObject.Find ("Laser-Tray").tag = "Untagged";
				GameObject.Find ("Laser-Tray").GetComponent<Image>().color = new Color32 (255, 255, 255, 255);
			}

		}
		else if( StaticVariables.LevelSelect == 5)
		{
			if(obj.name == "TrimmerMove")
			{
				// Level 5 trimmer positions are small local values such as -2.98 and 8, and Hairs
				// and Tray are drawn by SpriteRenderer rather than Image.
				iTween.MoveTo(obj.gameObject, iTween.Hash("position",new Vector3(0.25f,-2.98f,0),"time",.25,"islocal",true));
				yield return new  WaitForSeconds (0.3f);	
				// FadeTo fades the hair to alpha 0 over 0.5 s. After the 0.6 s wait, its
				// SpriteRenderer is also disabled.
				iTween.FadeTo(GameObject.Find("Hairs"),iTween.Hash("alpha",0,"time",.5f));
				Destroy(GameObject.Find("Bites"));
				iTween.MoveTo(obj.gameObject, iTween.Hash("x",8,"time",.25,"islocal",true,"easeType",iTween.EaseType.linear));
				yield return new  WaitForSeconds (0.6f);	
				GameObject.Find("Hairs").GetComponent<SpriteRenderer>().enabled=false;
				iTween.MoveTo(GameObject.Find("TrimmerMove2"), iTween.Hash("x",0.25f,"time",.25,"islocal",true,"easeType",iTween.EaseType.linear));
				// The bound i < 13 enables HeadColl1 through HeadColl12, twelve colliders in all.
				// If a name is missing, GetComponent on null throws and the coroutine stops.
				for(int i=1;i<13;i++)
				{
					GameObject.Find("HeadColl"+i).GetComponent<BoxCollider2D>().enabled = true;
				}
			}
			else if(obj.name == "TrimmerMove2")
			{
				iTween.MoveTo(obj.gameObject, iTween.Hash("position",new Vector3(0.25f,-2.98f,0),"time",.25,"islocal",true));
				yield return new  WaitForSeconds (0.3f);	
				iTween.FadeTo(GameObject.Find("Hair2"),iTween.Hash("alpha",0,"time",.5f));
				Destroy(GameObject.Find("Bites2"));
				iTween.MoveTo(obj.gameObject, iTween.Hash("x",8,"time",.25,"islocal",true,"easeType",iTween.EaseType.linear));
				yield return new  WaitForSeconds (0.6f);	
				GameObject.Find("Tray").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("Hair2").GetComponent<SpriteRenderer>().enabled=false;
				iTween.MoveTo(GameObject.Find("KnifeTray"), iTween.Hash("x",30f,"time",.25,"islocal",true,"easeType",iTween.EaseType.linear));
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				for(int i=1;i<13;i++)
				{
					GameObject.Find("HeadColl"+i).GetComponent<BoxCollider2D>().enabled = true;
				}
				// The UI object is deactivated, then canvasUIShow is messaged on ControllerObject.
				GameObject.Find ("UI").SetActive (false);
				GameObject.Find ("ControllerObject").SendMessage ("canvasUIShow");
			}
			else if(obj.name == "Skin1Pluck")
			{
				StartCoroutine ("NextToolAnimate", GameObject.Find ("GrandarTray"));
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				// SkinPlucked is reset to false, and the second skin-cut collider and the hand
				// tray collider are enabled for the next step.
				StaticVariables.SkinPlucked = false;
				GameObject.Find ("SkinLayerCut2").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find ("HandTray").GetComponent<BoxCollider2D>().enabled = true;
				yield return new WaitForSeconds (0.6f);
				// The pluck object is destroyed only after 0.6 s. Destroy itself takes effect at
				// the end of the frame.
				Destroy(GameObject.Find ("Skin1Pluck"));
			}
			else if(obj.name == "Skin2Pluck")
			{
				StartCoroutine ("NextToolAnimate", GameObject.Find ("StickTray"));
				StaticVariables.SkinPlucked = false;
				GameObject.Find ("stickHint").GetComponent<Image> ().enabled = true;
				yield return new WaitForSeconds (0.6f);
				Destroy(GameObject.Find ("Skin2Pluck"));
			}
			else if (obj.name == "movingScissorCotton") {
				iTween.MoveTo (obj, iTween.Hash ("position", new Vector3 (-20f, -343, 0f), "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.25f);
				obj.GetComponent<Image> ().enabled = false;
				GameObject.Find ("ScissorCottonTray").GetComponent<Image> ().enabled = true;
				StartCoroutine ("ButtonViberation", GameObject.Find ("ScissorCottonTray").gameObject);
				// A BrainInCount of 0 or 1 keeps the tray for another use and re-enables the
				// tool's collider. A count of 2 or more closes the cotton step.
				if (StaticVariables.BrainInCount <= 1) {
					GameObject.Find ("ScissorCottonTray").tag = "Untagged";
					obj.GetComponent<BoxCollider2D>().enabled = true;
				} else {
					GameObject.Find ("handHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("Brain").GetComponent<Image> ().enabled = true;
					GameObject.Find ("Brain2").GetComponent<Image> ().enabled = false;
					iTween.MoveTo (GameObject.Find ("ScissorCottonTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
					yield return new WaitForSeconds (0.3f);
					StartCoroutine ("NextToolAnimate", GameObject.Find ("GermsScissorTray"));
					// Each germ is set to alpha 0 instantly before its Image is enabled, then
					// faded to 1 over 0.5 s, so it fades in instead of appearing at full alpha.
					GameObject.Find ("germ1").GetComponent<Image> ().CrossFadeAlpha (0f, .0f, true);
					GameObject.Find ("germ1").GetComponent<Image> ().enabled = true;
					GameObject.Find ("germ1").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
					GameObject.Find ("germ2").GetComponent<Image> ().CrossFadeAlpha (0f, .0f, true);
					GameObject.Find ("germ2").GetComponent<Image> ().enabled = true;
					GameObject.Find ("germ2").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
					GameObject.Find ("germHint1").GetComponent<Image> ().enabled = true;
					GameObject.Find ("germHint2").GetComponent<Image> ().enabled = true;
					// TweenScale components are added that grow blood1 from 0 to 1 and blood2 from
					// 0 to 2.269362 over 1 s.
					GameObject.Find ("blood1").AddComponent<TweenScale> ();
					GameObject.Find ("blood1").GetComponent<TweenScale> ().from = new Vector2 (0f, 0f);
					GameObject.Find ("blood1").GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
					GameObject.Find ("blood1").GetComponent<TweenScale> ().duration = 1f;
					GameObject.Find ("blood1").GetComponent<TweenScale> ().enabled = true;
					GameObject.Find ("blood2").AddComponent<TweenScale> ();
					GameObject.Find ("blood2").GetComponent<TweenScale> ().from = new Vector2 (0f, 0f);
					GameObject.Find ("blood2").GetComponent<TweenScale> ().to = new Vector2 (2.269362f, 2.269362f);
					GameObject.Find ("blood2").GetComponent<TweenScale> ().duration = 1f;
					GameObject.Find ("blood2").GetComponent<TweenScale> ().enabled = true;
				}
			} else if (obj.name == "movingScissorGerms") {
				// This uses the same EyeDirt check as the level 6 tweezer case. With either flag
				// false, the scissor is untagged and the step stays open.
				if (!StaticVariables.EyeDirt1 || !StaticVariables.EyeDirt2) {
					obj.tag = "Untagged";
					StaticVariables.DirtAttachToTweezer = false;
				} else {
					GameObject.Find ("HandTray").GetComponent<TweenPosition> ().PlayReverse ();		
					iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-20f, -440, 0f), "time", 0.25f, "islocal", true, "easeType", iTween.EaseType.linear));
					obj.SetActive (false);
					GameObject.Find ("GermsScissorTray").GetComponent<Image> ().enabled = true;
					StartCoroutine ("ButtonViberation", GameObject.Find ("GermsScissorTray").gameObject);
					yield return new WaitForSeconds (0.3f);
					iTween.MoveTo (GameObject.Find ("GermsScissorTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
					Destroy(GameObject.Find("germ1"));
					Destroy(GameObject.Find("germ2"));
					StartCoroutine ("NextToolAnimate", GameObject.Find ("DropperTray"));
					GameObject.Find ("dropperHint").GetComponent<Image> ().enabled = true;
				}
			} else if (obj.name == "movingDrillScrew") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-20f, -412, 0f), "time", 0.25f, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.25f);
				obj.SetActive(false);
				GameObject.Find ("ScrewMachineTray").GetComponent<Image>().enabled=true;
				StartCoroutine ("ButtonViberation", GameObject.Find ("ScrewMachineTray").gameObject);
				obj.GetComponent<BoxCollider2D>().enabled = true;
				yield return new WaitForSeconds (0.2f);
				// Level 5 needs a ScrewCount of 6. At that count the tray slides away, and 0.3 s
				// later the hand tray plays forward, the skin layer tray and its collider are
				// shown, and the hand tray's collider is turned off.
				if (StaticVariables.ScrewCount == 6 ) {		
					iTween.MoveTo (GameObject.Find ("ScrewMachineTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
					yield return new WaitForSeconds (0.3f);	
					GameObject.Find ("HandTray").GetComponent<TweenPosition> ().PlayForward ();		
					GameObject.Find ("SkinLayerTray").GetComponent<Image> ().enabled = true;
					GameObject.Find ("SkinLayerTray").GetComponent<BoxCollider2D> ().enabled = true;
					GameObject.Find ("SkinLayer2").GetComponent<Image> ().enabled = true;
					GameObject.Find ("HandTray").GetComponent<BoxCollider2D> ().enabled = false;
				} else {
					GameObject.Find ("ScrewMachineTray").tag = "Untagged";
				}
			}else if (obj.name == "movingSteple") {
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (75f, -456, 0f), "time", 0.25f, "islocal", true, "easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.25f);
				obj.GetComponent<Image>().enabled = false;
				obj.transform.GetChild (0).GetComponent<Image> ().enabled = false;
				GameObject.Find ("StepleTray").GetComponent<Image> ().enabled = true;
				GameObject.Find ("StepleTray").transform.GetChild(0).GetComponent<Image>().enabled = true;
				obj.GetComponent<BoxCollider2D>().enabled = true;
				yield return new WaitForSeconds (0.2f);
				// Level 5 closes stitching at a StichesCount of 14. A lower count only resets the
				// tray's tag.
				if (StaticVariables.StichesCount == 14 ) {
					GameObject.Find ("ControllerObject").SendMessage ("ScenePopup", GameObject.Find("GoodJobPopup").gameObject);
					iTween.MoveTo (GameObject.Find ("StepleTray"), iTween.Hash ("x", 800, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
				} else {
					GameObject.Find ("StepleTray").tag = "Untagged";
				}
			}
		}
	}
}
