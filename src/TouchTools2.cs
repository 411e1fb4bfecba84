/*
 * Drives the hands-on tool steps of several surgery-style levels, chosen by
 * StaticVariables.LevelSelect (levels 1 and 4, 5, and 6). Dragging a tray runs BeginDrag, then
 * Drag, then EndDrag. BeginDrag hides the tray icon and stores a moving copy, or the object
 * itself, in imageToMove; Drag keeps it under the pointer; EndDrag tweens it back and starts
 * DisableImage, which swaps the tray icon back in and pops it. Tool-specific handlers (dropper,
 * injection, marker, knife, Grander, clip, stick, eye stretch) advance progress fills and
 * counters, then call NextToolAnimate to unlock and pulse the next tray. The tag "NotMove" is the
 * lock throughout: handlers set it while an animation runs and clear it to "Untagged" when the
 * object may be used again, and scene objects are looked up by name with GameObject.Find each
 * time, so they must be active when reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Public methods take the RectTransform or GameObject they act on as a parameter, and nearly all
/// of them read the same static level number, so one component serves every level handled here.
/// </summary>
public class TouchTools2 : MonoBehaviour
{

	/// <summary>
	/// The one object being carried. BeginDrag picks a new object only while this is null, Drag
	/// moves it, and EndDrag always sets it back to null, so only one tool can be carried at a
	/// time.
	/// </summary>
	private GameObject imageToMove;
	/// <summary>
	/// EndDrag plays this particle object each time a tool is returned, while other methods reach
	/// an object named SparkParticles through GameObject.Find.
	/// </summary>
	public GameObject SparkParticles;
	public GameObject FadeObject;
	/// <summary>
	/// These moving copies start inactive, and GameObject.Find cannot return inactive objects, so
	/// they are assigned in the Inspector. BeginDrag turns them on with SetActive and DisableImage
	/// turns them off again.
	/// </summary>
	public GameObject movingInjectionGp1;
	/// <summary>
	/// Same pattern for the clip, Grander and drill-screw copies; ClipDrag also tweens clipMove
	/// away when the clip step ends.
	/// </summary>
	public GameObject clipMove, GranderMove;
	public GameObject DrillScrewMove;

	/// <summary>
	/// Sound player found in Start; audioClipSound is called with a number that selects the sound
	/// and a second value of 0 (3 at unlock, 5 for a drop, 20 for an injection press).
	/// </summary>
	private SoundEffectPlay MSState;

	/// <summary>
	/// Looked up only when the level is 6; EnableWaterHint, which uses _faceExpressions, is
	/// scheduled only from that same branch of Start.
	/// </summary>
	private EyeCloseAnim _eyeCloseAnim;
	private _FaceExpressions _faceExpressions;

	/// <summary>
	/// The first tray to become usable: UnlockFirstTool clears its tag and highlights it two
	/// seconds after Start.
	/// </summary>
	public GameObject Tool1;
	/// <summary>
	/// Swapped by ZoomScreenShow, which hides FirstScreen and shows zoomScreen.
	/// </summary>
	public GameObject FirstScreen, zoomScreen;

	/// <summary>
	/// Use counters for the dropper and injection steps. In the levels that count uses,
	/// dropperAnimFinished and InjectionMoveBack end a step only when the counter reaches 2.
	/// </summary>
	private int dropperCount;
	private int injectionCount;

	/// <summary>
	/// Pointer position from the previous markerDrag or knifeDrag call. Both share it, so progress
	/// counts only for events whose y is below the last one, that is, while the pointer moves down
	/// the screen.
	/// </summary>
	private Vector2 lastTouchPosition2;
	/// <summary>
	/// Step counter for knifeDragInBrainGP, from 0 to 8. Each value picks one waypoint and fill
	/// amount, and KnifeTagChange reads it after the tween to place the knife for the next step.
	/// </summary>
	private int KnifeDragCount;
	private float fillingAmount;

	/// <summary>
	/// Step counter for GranderDragInBrainGP. GranderTagChange also raises it on its own, so it can
	/// jump from 1 to 4 without further drags.
	/// </summary>
	private int GranderDragCount;
	private float fillingAmount2;

	/// <summary>
	/// One-way flags. ClipDone1 switches ClipDrag from opening to closing, and stickDone1 and
	/// stickDone2 switch StickDrag and StickDragBrain from their first action to their second.
	/// </summary>
	private bool ClipDone1, stickDone1, stickDone2;
	/// <summary>
	/// Guard for ButtonViberation. It is false while a tray's pop animation runs and is reset to
	/// true by ButtonTweenDestroy, so a second pop requested during that time is skipped.
	/// </summary>
	bool tweenDestroy = true;

	// Use this for initialization
	void Start ()
	{
		// Reports the session start with a label built from the loaded scene's name.
		FlurryAnalyticsCheck.StartFlurry ("Halloween ER Emer-"+Application.loadedLevelName);

		// Level 6 prepares the water overlays: alpha is set to 0 instantly before each Image is
		// enabled, so enabling does not flash them fully visible. waterFade then brings them in.
		if (StaticVariables.LevelSelect == 6) {
			GameObject.Find ("waterLeft").GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
			GameObject.Find ("waterLeft").GetComponent<Image> ().enabled = true;
			GameObject.Find ("waterRight").GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
			GameObject.Find ("waterRight").GetComponent<Image> ().enabled = true;
			// Timing example: the hint appears at 2.3 s, and the fade to full alpha starts at 2.5
			// s and lasts 5 s, so the water is fully shown at about 7.5 s.
			StartCoroutine ("waterFade");
			Invoke ("EnableWaterHint", 2.3f);

			_eyeCloseAnim = FindObjectOfType<EyeCloseAnim> ();
			_faceExpressions = FindObjectOfType<_FaceExpressions> ();
		}

		// Found in every level. UnlockFirstTool uses it two seconds later, so an active object
		// named SoundEffects with a SoundEffectPlay component must exist from the start of the
		// scene.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay>();
		StartCoroutine ("UnlockFirstTool");

	}

	//Level6 Start Method
	public void EnableWaterHint()
	{
		// Runs through Invoke from Start in level 6 only. It shows a sad face and turns on both
		// arrow hints.
		_faceExpressions.SadExpression (1f);
		GameObject.Find ("arrowHint1").GetComponent<Image> ().enabled = true;
		GameObject.Find ("arrowHint2").GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Waits 2.5 s, then fades both water images to full alpha over 5 s, ignoring time scale (the
	/// third argument).
	/// </summary>
	IEnumerator waterFade ()
	{
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("waterLeft").GetComponent<Image> ().CrossFadeAlpha (1f, 5f, true);
		GameObject.Find ("waterRight").GetComponent<Image> ().CrossFadeAlpha (1f, 5f, true);
	}
	//End Level6 Start Method

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Starts carrying a tool. It does nothing while another object is held or when the pressed
	/// object is tagged NotMove, which is how steps keep trays locked until they are due. Most
	/// trays hide their own icon and hand a separate moving copy to imageToMove; screws, bone
	/// clips, lenses, machines and a few others are moved directly. Names not listed for the
	/// current level leave imageToMove null, so Drag and EndDrag then do nothing.
	/// </summary>
	public void BeginDrag (RectTransform image)
	{
		if (!imageToMove && image.tag != "NotMove") {

			// Stops the sparkle from the previous step before the new drag begins.
			GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Stop ();
			// Removes the iTween pulse that NextToolAnimate or ButtonTweenDestroy left on the
			// tray; the scale reset below then returns it to normal size.
			iTween.Stop (image.gameObject);
			// StepleTray keeps whatever scale it has at this point.
			if(image.name != "StepleTray")
			{
				image.transform.localScale = new Vector3 (1, 1, 1);
			}
			// Levels 1 and 4 share one set of tool names and moving copies.
			if (StaticVariables.LevelSelect == 1 || StaticVariables.LevelSelect == 4) {
				if (image.name == "BottleTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingBottle").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
					// The bottle also shows its cap. The cap is snapped to a fixed start point and
					// then, over 0.3 s, rotated to 45 degrees and moved to (-157, -515) in local
					// space, so it always opens from the same place. EndDrag reverses this.
					GameObject.Find ("cap").GetComponent<Image> ().enabled = true;
					iTween.RotateTo (GameObject.Find ("cap"), iTween.Hash ("z", 45, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
					GameObject.Find ("cap").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (17f, -370f);
					iTween.MoveTo (GameObject.Find ("cap"), iTween.Hash ("position", new Vector3 (-157f, -515f, 0), "time", .3f, "easeType", iTween.EaseType.linear, "islocal", true));
				} else if (image.name == "CottonTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingCotton").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "MarkerTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingMarker").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "KnifeTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingKnife").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "ClipTray") {
					image.GetComponent<Image> ().enabled = false;
					// Inspector reference rather than a lookup, because the copy stays inactive
					// until the SetActive call below.
					imageToMove = clipMove;
					imageToMove.SetActive (true);
				} else if (image.name == "StickTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingStick").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "TweezerTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingTweezer").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "GrandarTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GranderMove;
					imageToMove.SetActive (true);
				} else if (image.name == "upperBoneClip") {
					imageToMove = image.gameObject;
				} else if (image.name == "lowerBoneClip") {
					imageToMove = image.gameObject;
				} else if (image.name == "ScrewMachineTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = DrillScrewMove;
					imageToMove.SetActive (true);
				} else if (image.name == "DropperTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingdropper").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "InjectionTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = movingInjectionGp1;
					imageToMove.SetActive (true);
				} else if (image.name == "SewTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingSew").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw1") {
					imageToMove = image.gameObject;
					GameObject.Find ("ScrewHint1").GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw2") {
					imageToMove = image.gameObject;
					GameObject.Find ("ScrewHint2").GetComponent<Image> ().enabled = true;
				}
				// Checked outside the else-if chain, so StepleTray is handled whichever branch ran
				// above. The tray and its first child image are hidden, and the moving copy and
				// its first child are shown.
				if(image.name == "StepleTray")
				{
					image.GetComponent<Image> ().enabled = false;
					image.transform.GetChild(0).GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingSteple").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
					imageToMove.transform.GetChild(0).GetComponent<Image> ().enabled=true;

				}
			}

			//Level6 Begin Drag
			else if (StaticVariables.LevelSelect == 6) {
				// Level 6 tools: tissue and dropper use moving copies, while the machines, lenses,
				// laser machine and tweezer are moved themselves.
				if (image.name == "TissueTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingTissue").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "DropperTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingdropper").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "machine") {
					imageToMove = image.gameObject;
				} else if (image.name == "machine2") {
					imageToMove = image.gameObject;
				} else if (image.name == "Lens1") {
					imageToMove = image.gameObject;
				} else if (image.name == "Lens2") {
					imageToMove = image.gameObject;
				} else if (image.name == "Lens3") {
					imageToMove = image.gameObject;
				} else if (image.name == "Lens4") {
					imageToMove = image.gameObject;
				} else if (image.name == "Lens5") {
					imageToMove = image.gameObject;
				} else if (image.name == "LaserMachineTray") {
					imageToMove = image.gameObject;
				}else if(image.name=="TweezerTray" && image.tag!="NotMove")
				{
						imageToMove = image.gameObject;
				}else if (image.name == "Laser-Tray") {
					
					image.GetComponent<Image> ().enabled = false;
					// The laser and shower tools start their particle effect and sound as soon as
					// they are picked up; EndDrag stops both.
					imageToMove = GameObject.Find ("LaserTool");
					imageToMove.GetComponent<Image> ().enabled = true;
					imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("LaserSound").GetComponent<AudioSource> ().Play ();
				} else if (image.name == "ShowerTray") {
					
					image.GetComponent<Image> ().enabled = false;

					imageToMove = GameObject.Find ("ShowerTool");
					imageToMove.GetComponent<Image> ().enabled = true;
					imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("showerSound").GetComponent<AudioSource> ().Play ();
				}
			}
			//End Level6 Begin Drag

			//Level5 Begin Drag
			else if (StaticVariables.LevelSelect == 5) {
				// Level 5 tools. The skin flaps, germ scissors, skin layer and six screws are
				// moved directly, and screw1 to screw6 each show their own hint while held.
				if (image.name == "KnifeTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingKnife").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "SkinPluckTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingSkinPluckTray").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "Skin1Pluck") {
					imageToMove = image.gameObject;
				} else if (image.name == "Skin2Pluck") {
					imageToMove = image.gameObject;
				} else if (image.name == "GrandarTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GranderMove;
					imageToMove.SetActive (true);
				} else if (image.name == "StickTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingStick").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "ScissorCottonTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingScissorCotton").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "GermsScissorTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingScissorGerms").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "movingScissorGerms") {
					imageToMove = image.gameObject;
				} else if (image.name == "DropperTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingdropper").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "InjectionTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = movingInjectionGp1;
					imageToMove.SetActive (true);
				} else if (image.name == "BrainPlateTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingBrainPlate").gameObject;
					imageToMove.GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw1") {
					imageToMove = image.gameObject;
					GameObject.Find ("ScrewHint1").GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw2") {
					imageToMove = image.gameObject;
					GameObject.Find("ScrewHint2").GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw3") {
					imageToMove = image.gameObject;
					GameObject.Find("ScrewHint3").GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw4") {
					imageToMove = image.gameObject;
					GameObject.Find("ScrewHint4").GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw5") {
					imageToMove = image.gameObject;
					GameObject.Find("ScrewHint5").GetComponent<Image> ().enabled = true;
				} else if (image.name == "screw6") {
					imageToMove = image.gameObject;
					GameObject.Find("ScrewHint6").GetComponent<Image> ().enabled = true;
				} else if(image.name == "ScrewMachineTray") {
					image.GetComponent<Image> ().enabled = false;
					imageToMove = DrillScrewMove;
					imageToMove.SetActive (true);
				}else if(image.name == "SkinLayerTray") {
					imageToMove = image.gameObject;
				}
				
			// Same StepleTray handling as in levels 1 and 4, also kept outside the else-if chain.
			if(image.name == "StepleTray")
			{
				image.GetComponent<Image> ().enabled = false;
				image.transform.GetChild(0).GetComponent<Image> ().enabled = false;
				imageToMove = GameObject.Find ("movingSteple").gameObject;
				imageToMove.GetComponent<Image> ().enabled = true;
				imageToMove.transform.GetChild(0).GetComponent<Image> ().enabled=true;

			}
		
			}
		}
	}


	/// <summary>
	/// Keeps the held object under the pointer by converting the pointer position to a world point.
	/// It is ignored when the pressed object is locked with NotMove or nothing is held.
	/// </summary>
	public void Drag (RectTransform image)
	{

		if (image.tag != "NotMove") {
			if (imageToMove) {

				// The z value 10 is the distance from the main camera that ScreenToWorldPoint uses
				// to place the point.
				imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
			}
		}
	}

	/// <summary>
	/// Returns the held tool to its rest spot and clears imageToMove. Rest points are local
	/// positions per tool and level, reached by a 0.25 s iTween move. DisableImage then waits the
	/// same 0.25 s before swapping the tray icon back, so the swap happens as the tool arrives.
	/// When the pressed object is locked, nothing moves, but imageToMove is still cleared so the
	/// next BeginDrag can pick up an object.
	/// </summary>
	public void EndDrag (RectTransform image)
	{
		if (imageToMove) {
			//Movement of ITools for Level1 And 4
			if (image.tag != "NotMove") {
				if (StaticVariables.LevelSelect == 1 || StaticVariables.LevelSelect == 4) {
					// The bottle's cap is rotated back to 0 and moved to (17, -381) within the
					// same 0.25 s, undoing what BeginDrag set up.
					if (image.name == "BottleTray") {
						iTween.RotateTo (GameObject.Find ("cap"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.easeInOutSine, "time", .25));
						iTween.MoveTo (GameObject.Find ("cap"), iTween.Hash ("position", new Vector3 (17f, -381f, 0), "time", .25f, "easeType", iTween.EaseType.linear, "islocal", true));
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (16f, -495f, 0), "time", .25, "islocal", true));
					} else if (image.name == "CottonTray") {
						
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (41f, -481f, 0), "time", .25, "islocal", true));
					} else if (image.name == "MarkerTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (41f, -481f, 0), "time", .25, "islocal", true));
					} else if (image.name == "KnifeTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-12f, -474f, 0), "time", .25, "islocal", true));
					} else if (image.name == "ClipTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-37f, -411f, 0), "time", .25, "islocal", true));
					} else if (image.name == "StickTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -343f, 0), "time", .25, "islocal", true));
					} else if (image.name == "TweezerTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -343f, 0), "time", .25, "islocal", true));
					} else if (image.name == "GrandarTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (4f, -430f, 0), "time", .25, "islocal", true));
					} else if (image.name == "upperBoneClip") {
						// Both bone clips go back to local (0, 10).
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, 10f, 0), "time", .25, "islocal", true));
					} else if (image.name == "lowerBoneClip") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, 10f, 0), "time", .25, "islocal", true));
					} else if(image.name == "ScrewMachineTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -412f, 0), "time", .25, "islocal", true));
					} else if (image.name == "DropperTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-10f, -454f, 0), "time", .25, "islocal", true));
					}else if (image.name == "InjectionTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-10f, -454f, 0), "time", .25, "islocal", true));
					}else if (image.name == "SewTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-10f, -474f, 0), "time", .25, "islocal", true));
					}else if (image.name == "screw1") {
						GameObject.Find ("ScrewHint1").GetComponent<Image>().enabled=false;
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-140f, -10f, 0), "time", .25, "islocal", true));
					} else if (image.name == "screw2") {
						GameObject.Find ("ScrewHint2").GetComponent<Image>().enabled=false;
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (110f, -10f, 0), "time", .25, "islocal", true));
					}
					if(image.name == "StepleTray")
					{
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -412f, 0), "time", .25, "islocal", true));
					}
				} 

				//Level 6 End Drag
				else if (StaticVariables.LevelSelect == 6) {
					// In level 6 the five lenses return to a column at x 0, with y at 285, 145, 5,
					// -135 and -275, which is 140 units apart.
					if (image.name == "TissueTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, -480f, 0), "time", .25, "islocal", true));
					} else if (image.name == "DropperTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-10f, -454f, 0), "time", .25, "islocal", true));
					} else if (image.name == "machine") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (60f, 160f, 0f), "time", .25, "islocal", true));
					} else if (image.name == "machine2") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-60f, 160f, 0f), "time", .25, "islocal", true));
					} else if (image.name == "Lens1") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, 285, 0f), "time", .25, "islocal", true));
					} else if (image.name == "Lens2") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, 145, 0f), "time", .25, "islocal", true));
					} else if (image.name == "Lens3") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, 5, 0f), "time", .25, "islocal", true));
					} else if (image.name == "Lens4") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, -135, 0f), "time", .25, "islocal", true));
					} else if (image.name == "Lens5") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0f, -275, 0f), "time", .25, "islocal", true));
					} else if (image.name == "LaserMachineTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (15f, 110f, 0), "time", .25, "islocal", true));
					} else if(image.name == "TweezerTray" && !StaticVariables.DirtAttachToTweezer)
					{
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-29f, -5, 0), "time", .25, "islocal", true));
					}else if (image.name == "Laser-Tray") {
						
						// Laser and shower stop their sound and particles before heading back.
						GameObject.Find ("LaserSound").GetComponent<AudioSource> ().Stop ();
						imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();

						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (315, -396, 0), "time", .25, "islocal", true));
					} else if(image.name == "ShowerTray")
					{
						
						GameObject.Find ("showerSound").GetComponent<AudioSource> ().Stop ();

						imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();

						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (174, -511, 0), "time", .25, "islocal", true));
					}
				} 
				//End Level 6 End Drag

				//Level5 End Drag
				else if (StaticVariables.LevelSelect == 5) {
					if (image.name == "KnifeTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-12f, -474f, 0), "time", .25, "islocal", true));
					} else if (image.name == "SkinPluckTray" && !StaticVariables.SkinPlucked) {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (31f, -431, 0), "time", .25, "islocal", true));
					} else if (image.name == "GrandarTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (4f, -430, 0f), "time", .25, "islocal", true));
					} else if (image.name == "StickTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -343, 0f), "time", .25, "islocal", true));
					} else if (image.name == "ScissorCottonTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -343, 0), "time", .25, "islocal", true));
					} else if (image.name == "GermsScissorTray" && !StaticVariables.DirtAttachToTweezer) {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -440, 0), "time", .25, "islocal", true));
					} else if (image.name == "DropperTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-10f, -454f, 0f), "time", .25, "islocal", true));
					} else if (image.name == "InjectionTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-10f, -454f, 0f), "time", .25, "islocal", true));
					} else if (image.name == "BrainPlateTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -440f, 0), "time", .25, "islocal", true));
					} else if (image.name == "screw1") {
						GameObject.Find("ScrewHint1").GetComponent<Image> ().enabled = false;
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-250f, -10f, 0), "time", .25, "islocal", true));
					} else if (image.name == "screw2") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-150f, -10f, 0), "time", .25, "islocal", true));
						GameObject.Find("ScrewHint2").GetComponent<Image> ().enabled = false;
					} else if (image.name == "screw3") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-50f, -10f, 0), "time", .25, "islocal", true));
						GameObject.Find("ScrewHint3").GetComponent<Image> ().enabled = false;
					} else if (image.name == "screw4") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (50f, -10f, 0), "time", .25, "islocal", true));
						GameObject.Find("ScrewHint4").GetComponent<Image> ().enabled = false;
					} else if (image.name == "screw5") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (150f, -10f, 0), "time", .25, "islocal", true));
						GameObject.Find("ScrewHint5").GetComponent<Image> ().enabled = false;
					} else if (image.name == "screw6") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (250f, -10f, 0), "time", .25, "islocal", true));
						GameObject.Find("ScrewHint6").GetComponent<Image> ().enabled = false;
					} else if(image.name=="ScrewMachineTray") {
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -412f, 0), "time", .25, "islocal", true));
					}

					if(image.name == "StepleTray")
					{
						iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-20f, -412f, 0), "time", .25, "islocal", true));
					}
				}



				// The sparkle and icon swap follow the same rules as the return tweens:
				// SkinPluckTray only before the skin is plucked, GermsScissorTray only before dirt
				// is attached, and every other name always. For objects moved directly,
				// DisableImage finds no matching name and changes nothing.
				if (!StaticVariables.SkinPlucked && image.name == "SkinPluckTray") {
					SparkParticles.GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				} else if (!StaticVariables.DirtAttachToTweezer && image.name == "GermsScissorTray") {
					SparkParticles.GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				} else if (image.name != "SkinPluckTray" && image.name != "GermsScissorTray") {
					SparkParticles.GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				}
			}
		}
		// Cleared whether or not anything moved.
		imageToMove = null;
	}

	public void ZoomScreenShow()
	{	

		// Swaps the first screen for the zoomed view and starts BlackBg.
		FirstScreen.SetActive (false);
		zoomScreen.SetActive (true);
		StartCoroutine ("BlackBg");

	}

	/// <summary>
	/// After 0.8 s this hides the black background and resets its alpha to 1 instantly, so it is
	/// fully opaque if enabled later. It also gives Eye-CatcherTray a full white colour.
	/// </summary>
	IEnumerator BlackBg()
	{
		yield return new WaitForSeconds (.8f);
		GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = false;
		GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (1f, 0f, true);
		GameObject.Find ("Eye-CatcherTray").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);


	}

	//ITool Click Events
	public void dropperPointerDown (RectTransform image)
	{
		// Acts only for the moving dropper and only when StaticVariables.dropperCollide is set.
		// Clearing that flag right away means each collision gives one drop. The drop falls from y
		// -119.4 to -212.4 in 0.5 s through a TweenPosition added here, which dropperAnimFinished
		// removes.
		if (image.name == "movingdropper") {
			if (StaticVariables.dropperCollide) {
				MSState.audioClipSound (5,0f);
				StaticVariables.dropperCollide=false;
				StartCoroutine("DropperImageChange",image.gameObject);

				GameObject.Find ("drop").GetComponent<Image> ().enabled = true;
				GameObject.Find ("drop").AddComponent<TweenPosition> ();
				GameObject.Find ("drop").GetComponent<TweenPosition> ().from = new Vector2(0f,-119.4f);
				GameObject.Find ("drop").GetComponent<TweenPosition> ().to = new Vector2(0f,-212.4f);
				GameObject.Find ("drop").GetComponent<TweenPosition> ().duration = .5f;
				GameObject.Find ("drop").GetComponent<TweenPosition> ().PlayForward ();

				StartCoroutine("dropperAnimFinished",image.gameObject);
			}
		}
	}
	//End ITool Click Events

	IEnumerator dropperAnimFinished(GameObject obj)
	{
		// Finishes a drop and moves the step on. Timing from the press: at 1 s the drop tween is
		// removed and the drop is hidden and reset; at 1.3 s the dropper tweens home; at 1.6 s
		// DisableImage starts. The TweenPosition must be destroyed here because each press adds a
		// new one.
		yield return new WaitForSeconds(1f);		
		Destroy (GameObject.Find ("drop").GetComponent<TweenPosition> ());
		GameObject.Find ("drop").GetComponent<Image> ().enabled = false;
		GameObject.Find ("drop").transform.localPosition =new Vector2(0f,-119.4f);
		yield return new WaitForSeconds(.3f);
		iTween.MoveTo (GameObject.Find ("movingdropper"), iTween.Hash ("position", new Vector3 (-10f, -454f, 0), "time", .25, "islocal", true));
		yield return new WaitForSeconds(.3f);
		StartCoroutine ("DisableImage", obj.gameObject);
	
		GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
		// Level 1 counts drops. After the first, the tray's tag is cleared so BeginDrag accepts it
		// again. After the second, the tray slides out to x 800 and the injection tray is brought
		// in with its two hints. Level 4 ends after one drop.
		if (StaticVariables.LevelSelect == 1) {
			dropperCount++;
			if (dropperCount == 2) {
				yield return new WaitForSeconds (1f);

				iTween.MoveTo (GameObject.Find ("DropperTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
				yield return new WaitForSeconds (.5f);
				StartCoroutine ("NextToolAnimate", GameObject.Find ("InjectionTray"));
				GameObject.Find ("InjectionHint1").GetComponent<Image> ().enabled = true;
				GameObject.Find ("InjectionHint2").GetComponent<Image>().enabled=true;
			} else {
				GameObject.Find ("DropperTray").tag = "Untagged";
			}
		} else if (StaticVariables.LevelSelect == 4) {
			yield return new WaitForSeconds (1f);

			iTween.MoveTo (GameObject.Find ("DropperTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
			yield return new WaitForSeconds (.5f);
			StartCoroutine ("NextToolAnimate", GameObject.Find ("InjectionTray"));
			GameObject.Find ("InjectionHint1").GetComponent<Image> ().enabled = true;
		}

		//Level 6 Dropper Click works
		if (StaticVariables.LevelSelect == 6) {
			// Level 6 treats the left swelling first, then the right one together with the lens
			// injury, fading each out over 0.5 s.
			if (StaticVariables.leftSwelling) {
				StaticVariables.leftSwelling = false;
				GameObject.Find ("EyeSwellingLeft").GetComponent<Image> ().CrossFadeAlpha (0f, .5f, true);
			} else if (StaticVariables.rightSwelling) {
				StaticVariables.rightSwelling = false;
				GameObject.Find ("EyeSwellingRight").GetComponent<Image> ().CrossFadeAlpha (0f, .5f, true);
				GameObject.Find ("EyeLensInjury").GetComponent<Image> ().CrossFadeAlpha (0f, .5f, true);
			}
			// Counts drops in level 6. The first clears the tray's tag for a second use and
			// brightens EyeWater to half alpha. The second shows the water at full alpha, plays
			// Particles2, slides the tray out, fades the water over 1.5 s and brings the machine
			// to (60, 160) with a hand hint.
			dropperCount++;
			if (dropperCount == 2) {
				
				//Water light start
				GameObject.Find ("EyeWater").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
				//Water light end
				yield return new WaitForSeconds (1f);
				GameObject.Find ("Particles2").GetComponent<ParticleSystem> ().Play ();
				iTween.MoveTo (GameObject.Find ("DropperTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
				yield return new WaitForSeconds (.5f);

				GameObject.Find ("EyeWater").GetComponent<Image> ().CrossFadeAlpha (0f, 1.5f, true);
				iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("position", new Vector3 (60f, 160f, 0f), "time", .5, "islocal", true));
				GameObject.Find ("handHint").GetComponent<Image> ().enabled = true;
			} else {
				GameObject.Find ("DropperTray").tag = "Untagged";
				GameObject.Find ("EyeWater").GetComponent<Image> ().CrossFadeAlpha (.5f, .5f, true);

			}
		} else if (StaticVariables.LevelSelect == 5) {

			// Level 5 uses a single drop, then brings the injection tray to (60, 50) and shows its
			// hint.
			yield return new WaitForSeconds (1f);

			iTween.MoveTo (GameObject.Find ("DropperTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
			yield return new WaitForSeconds (.5f);
			iTween.MoveTo (GameObject.Find ("InjectionTray"), iTween.Hash ("position", new Vector3 (60f, 50f, 0f), "time", .5, "islocal", true));
			GameObject.Find ("InjectionHint").GetComponent<Image> ().enabled = true;
		}
		//End Level 6 Dropper Click works
	}


	/// <summary>
	/// Swaps the dropper sprite to the second image for 0.2 s and then back, loading both from
	/// Resources by path. The zero-second wait defers the first swap to a later frame.
	/// </summary>
	IEnumerator DropperImageChange(GameObject image)
	{
		yield return new WaitForSeconds (0f);
		image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("3- Knee_Gameplay/dropper/dropper_2");
		yield return new WaitForSeconds(.2f);
		image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("3- Knee_Gameplay/dropper/dropper_1");
	}

	/// <summary>
	/// Plays the press sound on every call, but moves the pressed object only when
	/// StaticVariables.isInjectionHandle is set. The flag is cleared at once, so there is one push
	/// per arming. The object rises 50 local units, and InjectionMoveBack takes the injection away
	/// afterwards.
	/// </summary>
	public void InjectionPointerDown (GameObject image)
	{
		MSState.audioClipSound (20,0f);
		if (StaticVariables.isInjectionHandle) {
			StaticVariables.isInjectionHandle = false;
			iTween.MoveTo (image.gameObject, iTween.Hash ("y", image.transform.localPosition.y + 50f, "duration", 1.3f, "islocal", true));
			StartCoroutine ("InjectionMoveBack", GameObject.Find ("MovingInjection").gameObject);
		}
	}

	/// <summary>
	/// After 1.2 s the injection's parent is moved under movingObjects. The injection is turned to
	/// 170.6 degrees and sent to (8, -399) in 0.25 s before DisableImage restores its tray icon.
	/// Level 1 needs two injections: the first only clears the tray's tag, and the second sends the
	/// tray off and unlocks stick2 and StickDrag2. Level 4 leaves after one and unlocks ClipMove
	/// with its hint; level 5 leaves after one and unlocks the stick step.
	/// </summary>
	IEnumerator InjectionMoveBack(GameObject image)
	{
		yield return new WaitForSeconds (1.2f);
		image.transform.parent.transform.SetParent (GameObject.Find ("movingObjects").transform);
		iTween.RotateTo (image.gameObject, iTween.Hash ("z", 170.6f, "duration", 0.25f));

		iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (8f, -399f, 0), "time", .25, "islocal", true));
		yield return new WaitForSeconds (0.25f);
		StartCoroutine ("DisableImage", image.gameObject);
		if (StaticVariables.LevelSelect == 1) {
			injectionCount++;
			if (injectionCount == 2) {
				yield return new WaitForSeconds (1f);
				
				iTween.MoveTo (GameObject.Find ("InjectionTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
				yield return new WaitForSeconds (.5f);
				GameObject.Find ("stick2").tag = "Untagged";
				GameObject.Find ("StickDrag2").GetComponent<Image> ().enabled = true;

			} else {
				GameObject.Find ("InjectionTray").tag = "Untagged";
			}
		} else if (StaticVariables.LevelSelect == 4) {
			yield return new WaitForSeconds (1f);

			iTween.MoveTo (GameObject.Find ("InjectionTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
			GameObject.Find ("ClipMove").tag = "Untagged";
			GameObject.Find ("ClipMoveHint").GetComponent<Image> ().enabled = true;

		}else if (StaticVariables.LevelSelect == 5) {
			yield return new WaitForSeconds (1f);

			iTween.MoveTo (GameObject.Find ("InjectionTray"), iTween.Hash ("x", 800, "time", .5, "islocal", true));
			yield return new WaitForSeconds (.5f);
			GameObject.Find ("stick2").tag = "Untagged";
			GameObject.Find ("StickDrag2").GetComponent<Image> ().enabled = true;

		}
	}

	/// <summary>
	/// Brings a tray into play. It slides the tray to local x 0 in 0.25 s and starts an endless
	/// ping-pong scale to 1.2 every 0.2 s. The pulse lasts until BeginDrag stops iTween on that
	/// tray.
	/// </summary>
	IEnumerator NextToolAnimate(GameObject obj)
	{
		yield return new WaitForSeconds(0f);
		iTween.MoveTo (obj.gameObject, iTween.Hash ("x", 0, "time", 0.25, "islocal", true, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (obj.gameObject,iTween.Hash ("time",0.2f ,"scale",Vector3.one*1.2f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (.5f);
		// Unlocking comes only after the 0.5 s wait, so a tray cannot be grabbed while still
		// sliding in. Its colour is then set to full white.
		obj.tag = "Untagged";
		GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
		obj.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
	}

	/// <summary>
	/// Runs 0.25 s after a return tween starts, matching the tween's length. Each moving copy is
	/// hidden, or deactivated for the Inspector-referenced ones, and its tray icon is enabled and
	/// popped with ButtonViberation. movingSteple also switches its first child image and gets no
	/// pop. Any other name changes nothing.
	/// </summary>
	IEnumerator DisableImage (GameObject image)
	{
		yield return new WaitForSeconds(0.25f);

		if (image.name == "movingBottle") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("BottleTray").GetComponent<Image> ().enabled = true;
			GameObject.Find ("cap").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ButtonViberation", GameObject.Find ("BottleTray").gameObject);
		} else if (image.name == "movingCotton") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("CottonTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("CottonTray").gameObject);
		} else if (image.name == "movingMarker") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("MarkerTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("MarkerTray").gameObject);
		} else if (image.name == "movingKnife") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("KnifeTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("KnifeTray").gameObject);
		} else if (image.name == "ClipMove") {
			clipMove.SetActive (false);
			GameObject.Find ("ClipTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("ClipTray").gameObject);
		} else if (image.name == "movingStick") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("StickTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("StickTray").gameObject);
		} else if (image.name == "movingTweezer") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("TweezerTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("TweezerTray").gameObject);
		} else if (image.name == "movingGrander") {
			GranderMove.SetActive (false);
			GameObject.Find ("GrandarTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("GrandarTray").gameObject);
		} else if (image.name == "movingDrillScrew") {
			DrillScrewMove.SetActive (false);
			GameObject.Find ("ScrewMachineTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("ScrewMachineTray").gameObject);
		} else if (image.name == "movingdropper") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("DropperTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("DropperTray").gameObject);
		} else if (image.name == "MovingInjection") {
			movingInjectionGp1.SetActive (false);
			GameObject.Find ("InjectionTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("InjectionTray").gameObject);
		} else if (image.name == "movingSew") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("SewTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("SewTray").gameObject);
		}else if (image.name == "movingTissue") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("TissueTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("TissueTray").gameObject);
		} else if (image.name == "LaserTool") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Laser-Tray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("Laser-Tray").gameObject);
		} else if (image.name == "ShowerTool") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("ShowerTray").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("ShowerTray").gameObject);
		} else if (image.name == "movingSkinPluckTray") {
			image.GetComponent<Image>().enabled = false;
			GameObject.Find ("SkinPluckTray").GetComponent<Image>().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("SkinPluckTray").gameObject);
		} else if (image.name == "movingScissorCotton") {
			image.GetComponent<Image>().enabled = false;
			GameObject.Find ("ScissorCottonTray").GetComponent<Image>().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("ScissorCottonTray").gameObject);
		} else if (image.name == "movingScissorGerms") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("GermsScissorTray").GetComponent<Image>().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("GermsScissorTray").gameObject);
		}else if (image.name == "movingBrainPlate") {
			image.GetComponent<Image> ().enabled = false;
			GameObject.Find ("BrainPlateTray").GetComponent<Image>().enabled = true;
			StartCoroutine ("ButtonViberation", GameObject.Find ("BrainPlateTray").gameObject);
		} else if (image.name == "movingSteple") {
			image.GetComponent<Image> ().enabled = false;
			image.transform.GetChild(0).GetComponent<Image> ().enabled = false;
			GameObject.Find ("StepleTray").GetComponent<Image>().enabled = true;
			GameObject.Find ("StepleTray").transform.GetChild(0).GetComponent<Image>().enabled = true;
		}
	}

	/// <summary>
	/// Pops a tray icon with a TweenScale from 1 to 1.2 over 0.1 s, plays it back in reverse after
	/// 0.1 s, then hands over to ButtonTweenDestroy. Only one pop runs at a time; while
	/// tweenDestroy is false, further calls return without doing anything.
	/// </summary>
	IEnumerator ButtonViberation(GameObject obj)
	{
		yield return new WaitForSeconds(0.02f);
		if (tweenDestroy) {
			tweenDestroy = false;
			// A fresh component is added each time. This works because ButtonTweenDestroy removes
			// it before tweenDestroy allows the next pop, so GetComponent finds only this one.
			obj.gameObject.AddComponent<TweenScale> ();
			obj.GetComponent<TweenScale> ().from = new Vector3 (1, 1, 1);
			obj.GetComponent<TweenScale> ().to = new Vector3 (1.2f, 1.2f, 1.2f);
			obj.GetComponent<TweenScale> ().duration = .1f;
			obj.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (.1f);
			obj.GetComponent<TweenScale> ().PlayReverse ();
			StartCoroutine ("ButtonTweenDestroy",obj.gameObject);


		}
	}

	/// <summary>
	/// After the reverse play, removes the TweenScale, frees the pop guard, and leaves the tray
	/// pulsing with the same iTween ping-pong used by NextToolAnimate until it is next picked up.
	/// </summary>
	IEnumerator ButtonTweenDestroy(GameObject gobject)
	{
		yield return new WaitForSeconds (.1f);
		Destroy (gobject.GetComponent<TweenScale> ());
		tweenDestroy = true;
		iTween.ScaleTo (gobject.gameObject, iTween.Hash ("time", .2f, "scale", Vector3.one * 1.2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Draws the marker line by filling the MarkerLine image. Only downward pointer motion counts:
	/// each event whose y is below the previous one adds 0.008, so about 125 such events fill the
	/// line. Per event the marker also steps 3 units down in level 1, or 1 right and 3 down in
	/// level 4. At full fill the marker is locked, parked at (75, -500), sent off to x 800 after
	/// 0.25 s, and KnifeTray is brought in.
	/// </summary>
	public void markerDrag(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			// The fill check also stops the marker moving once the line is full.
			if (Input.mousePosition.y < lastTouchPosition2.y && GameObject.Find ("MarkerLine").GetComponent<Image>().fillAmount<1f ) {
				if (StaticVariables.LevelSelect == 1) {
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x, obj.transform.localPosition.y - 3.0f, 0f);
				}else if(StaticVariables.LevelSelect==4)
				{
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x +1, obj.transform.localPosition.y - 3.0f, 0f);
				}
				GameObject.Find ("MarkerLine").GetComponent<Image>().fillAmount += 0.008f ;
				if (GameObject.Find ("MarkerLine").GetComponent<Image>().fillAmount>=1f ) {
					obj.tag="NotMove";
					iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (75, -500, 0),"time",.25,"islocal",true));
					iTween.MoveTo (obj.gameObject, iTween.Hash ("delay",.25,"x", 800, "time",.25, "islocal",true,"easeType", iTween.EaseType.linear));
					GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
					GameObject.Find ("Particles2").GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("NextToolAnimate", GameObject.Find ("KnifeTray"));
				}	
			}
		}
		// Stored after every call, including locked ones, so the next comparison uses the latest
		// position.
		lastTouchPosition2 = Input.mousePosition;
	}
	/// <summary>
	/// Same scheme as markerDrag, applied to the Cut image: 0.008 per downward event, with the
	/// knife moving 4 units down per event in level 1. On completion the marker line fades out over
	/// 0.5 s and ClipTray is brought in.
	/// </summary>
	public void knifeDrag(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			if (Input.mousePosition.y < lastTouchPosition2.y && GameObject.Find ("Cut").GetComponent<Image>().fillAmount<1f) {
				if (StaticVariables.LevelSelect == 1) {
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x, obj.transform.localPosition.y - 4f, 0f);
				}else if(StaticVariables.LevelSelect==4)
				{
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x +1, obj.transform.localPosition.y - 3.0f, 0f);
				}
				GameObject.Find ("Cut").GetComponent<Image>().fillAmount += 0.008f;
				if (GameObject.Find ("Cut").GetComponent<Image>().fillAmount>=1f) {
					obj.tag="NotMove";
					iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (75, -500, 0),"time",.25,"islocal",true));
					iTween.MoveTo (obj.gameObject, iTween.Hash ("delay",.25,"x", 800, "time",.25, "islocal",true,"easeType", iTween.EaseType.linear));
					GameObject.Find ("Particles2").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("arrowHint").GetComponent<Image>().enabled=true;
					StartCoroutine ("NextToolAnimate", GameObject.Find ("ClipTray"));
					GameObject.Find ("MarkerLine").GetComponent<Image>().CrossFadeAlpha(0f,.5f,true);
				}	
			}
		}
		lastTouchPosition2 = Input.mousePosition;
	}
	/// <summary>
	/// Moves the knife along eight fixed waypoints, one per call while it is unlocked. Each call
	/// bumps KnifeDragCount, tweens to that waypoint in 1 s, sets Cut to a fixed fill (0.06, 0.13,
	/// 0.22, 0.42, 0.55, 0.65, 0.78, then 1) and locks the knife. KnifeTagChange unlocks it 1.3 s
	/// later, and calls during the lock are ignored, so a long drag gives at most one step per 1.3
	/// s.
	/// </summary>
	public void knifeDragInBrainGP(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			if(KnifeDragCount==0){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-160f, -100f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.06f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==1){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-333f, -40f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.13f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==2){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-101f, 285f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.22f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==3){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (30f, 430f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.42f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==4){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (204f, 361f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.55f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==5){

				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (232f, 162f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.65f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==6){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (147f, 63f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 0.78f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}else if(KnifeDragCount==7){
				
				KnifeDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-37f, 20f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("Cut").GetComponent<Image> ().fillAmount = 1f;
				obj.tag="NotMove";
				StartCoroutine ("KnifeTagChange",obj.gameObject);

			}
		}
	}

	/// <summary>
	/// Reads KnifeDragCount after 1.2 s, snaps the knife to the start of the next segment with a
	/// 0.1 s move and rotation, and unlocks it. Count 2 mirrors the knife with an x scale of -1,
	/// and count 7 restores it. At count 8 the knife slides out, SkinLayerCut1 fades in from zero
	/// over 0.5 s, SkinLayer2 shows and SkinPluckTray is brought in, with the knife left locked.
	/// </summary>
	IEnumerator KnifeTagChange(GameObject obj)
	{
		yield return new WaitForSeconds(1.2f);
		if(KnifeDragCount==1){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-218f, -71f, 0), "time", .1f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 320, "easetype", iTween.EaseType.easeInOutSine, "time", .1));
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
		}else if(KnifeDragCount==2){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-63f, 201f, 0), "time", .1f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 121, "easetype", iTween.EaseType.easeInOutSine, "time", .1));
			obj.transform.localScale=new Vector2(-1f,1f);
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
		}else if(KnifeDragCount==3){
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
		}else if(KnifeDragCount==4){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (62f, 333f, 0), "time", .1f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 82, "easetype", iTween.EaseType.easeInOutSine, "time", .1));
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
		}else if(KnifeDragCount==5){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (119f, 219, 0), "time", .1f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 21, "easetype", iTween.EaseType.easeInOutSine, "time", .1));
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
		}else if(KnifeDragCount==6){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (119f, 148f, 0), "time", .1f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 340, "easetype", iTween.EaseType.easeInOutSine, "time", .1));
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
		}else if(KnifeDragCount==7){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (76f, 77f, 0), "time", .1f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 308, "easetype", iTween.EaseType.easeInOutSine, "time", .1));
			yield return new WaitForSeconds(.1f);
			obj.tag="Untagged";
			obj.transform.localScale=new Vector2(1f,1f);
		}else if(KnifeDragCount==8){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("x", 800, "time", .1f, "islocal", true));
			GameObject.Find ("SkinLayerCut1").GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
			GameObject.Find ("SkinLayerCut1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("SkinLayerCut1").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
			GameObject.Find ("SkinLayer2").GetComponent<Image> ().enabled=true;
			GameObject.Find ("arrowHint").GetComponent<Image>().enabled=true;
			StartCoroutine ("NextToolAnimate", GameObject.Find ("SkinPluckTray"));

		}
	}

	/// <summary>
	/// Same waypoint scheme for the Grander and the CutBorder fill, except that GranderTagChange
	/// runs several segments by itself. Traced from a count of 0: the first call sets 1 and fill
	/// 0.06, then GranderTagChange raises the count to 4 with fills 0.13, 0.22 and 0.42 and unlocks
	/// the tool. The next call sets 5 and fill 0.55, and GranderTagChange finishes the cut to 1, so
	/// two drags complete the step.
	/// </summary>
	public void GranderDragInBrainGP(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			if(GranderDragCount==0){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-160f, 94f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.06f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==1){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-333f, -40f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.13f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==2){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-101f, 285f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.22f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==3){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (30f, 430f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.42f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==4){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (93f, 325f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.55f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==5){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (232f, 162f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.65f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==6){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (147f, 63f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.78f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}else if(GranderDragCount==7){

				GranderDragCount += 1;
				iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-136f, 6f, 0), "time", 1f, "islocal", true));
				GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 1f;
				obj.tag="NotMove";
				StartCoroutine ("GranderTagChange",obj.gameObject);

			}
		}
	}

	/// <summary>
	/// Each segment is a 0.3 s turn to a new angle followed by a 1 s move while the fill is set.
	/// From count 1 the run takes 5.2 s (1 + 0.3 + 1 + 0.3 + 1 + 0.3 + 1 + 0.3) before the tag is
	/// cleared. From count 5 it takes 1 s plus four 1.3 s segments, 6.2 s in all; then the tool
	/// slides out and stays locked.
	/// </summary>
	IEnumerator GranderTagChange(GameObject obj)
	{
		yield return new WaitForSeconds(1f);
		if(GranderDragCount==1){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-160f, 104f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 320, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);
			GranderDragCount += 1;
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-211f, 104f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.13f;
			yield return new WaitForSeconds(1f);					

			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-83f, 165f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 111, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);
			GranderDragCount += 1;
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-113f, 238f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.22f;
			yield return new WaitForSeconds(1f);					
			yield return new WaitForSeconds(.3f);
			GranderDragCount += 1;
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-15f, 312f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.42f;
			yield return new WaitForSeconds(1f);				

			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-19f, 303f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 104, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);
			obj.tag="Untagged";


		}else if(GranderDragCount==5){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (113f, 286f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 73, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);				
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (190f, 246f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.65f;
			yield return new WaitForSeconds(1f);				

			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (169f, 226f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 45, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);				
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (202f, 118f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.78f;
			yield return new WaitForSeconds(1f);				

			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (122f, 193f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 331, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);				
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (41f, 161f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 0.9f;
			yield return new WaitForSeconds(1f);				

			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (12f, 192f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 284, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			yield return new WaitForSeconds(.3f);				
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-69f, 172f, 0), "time", 1f, "islocal", true));
			GameObject.Find ("CutBorder").GetComponent<Image> ().fillAmount = 1f;
			yield return new WaitForSeconds(1f);				
			// The finish reveals SkinLayerCut2 with a fade from zero and turns on its collider. It
			// parks SkinPluckTray at x -800 so NextToolAnimate slides it in, shows jhilli and the
			// arrow hint, and stops the Grander sound.
			iTween.MoveTo (obj.gameObject, iTween.Hash ("x", 800, "time", .3f, "islocal", true));
			GameObject.Find ("SkinLayerCut2").GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
			GameObject.Find ("SkinLayerCut2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("SkinLayerCut2").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
			GameObject.Find ("SkinLayerCut2").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find ("SkinPluckTray").transform.localPosition=new Vector2(-800f,87f);
			GameObject.Find ("SkinPluckTray").GetComponent<Image> ().enabled = true; 
			GameObject.Find ("jhilli").GetComponent<Image> ().enabled = true; 
			GameObject.Find ("arrowHint").GetComponent<Image>().enabled=true;
			GameObject.Find ("granderSound").GetComponent<AudioSource> ().Stop ();
			StartCoroutine ("NextToolAnimate", GameObject.Find ("SkinPluckTray"));

		}else if(GranderDragCount==2){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (-63f, 201f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 121, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			obj.transform.localScale=new Vector2(-1f,1f);
		}else if(GranderDragCount==4){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (62f, 333f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 82, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
		}else if(GranderDragCount==6){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (119f, 148f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 340, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
		}else if(GranderDragCount==7){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (76f, 77f, 0), "time", .3f, "islocal", true));
			iTween.RotateTo (obj.gameObject, iTween.Hash ("z", 308, "easetype", iTween.EaseType.easeInOutSine, "time", .3));
			obj.transform.localScale=new Vector2(1f,1f);
		}else if(GranderDragCount==8){
			iTween.MoveTo (obj.gameObject, iTween.Hash ("x", 800, "time", .3f, "islocal", true));
			GameObject.Find ("SkinLayerCut2").GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
			GameObject.Find ("SkinLayerCut2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("SkinLayerCut2").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
			GameObject.Find ("SkinPluckTray").transform.localPosition=new Vector2(-800f,87f);
			GameObject.Find ("SkinPluckTray").GetComponent<Image> ().enabled = true; 
			StartCoroutine ("NextToolAnimate", GameObject.Find ("SkinPluckTray"));

		}
	}

	/// <summary>
	/// One-shot reveal: locks the pressed object, fades SkinLayerCut1 in over 0.5 s and brings
	/// SkinPluckTray in.
	/// </summary>
	public void SkinCutOpenButton1(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			obj.tag="NotMove";
			GameObject.Find ("SkinLayerCut1").GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
			GameObject.Find ("SkinLayerCut1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("SkinLayerCut1").GetComponent<Image> ().CrossFadeAlpha (1f, .5f, true);
			StartCoroutine ("NextToolAnimate", GameObject.Find ("SkinPluckTray"));
		}
	}

	/// <summary>
	/// Opens and later closes the incision with the clip, one fixed step per call while the pressed
	/// object is unlocked. Opening moves ClipMove 10 right and clip1 20 left and widens CutMain by
	/// 32.71; closing does the reverse. For example, if ClipMove starts at x -135 in level 1, 7
	/// calls reach -65 and widen CutMain by 7 × 32.71 = 228.97, and 7 more after unlocking bring it
	/// back. In level 4 the limits are -291 and -231, 6 steps apart.
	/// </summary>
	public void ClipDrag(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			if (obj.name == "ClipMove") {
				if (!ClipDone1) {
					GameObject.Find ("ClipMove").transform.localPosition = new Vector2 (GameObject.Find ("ClipMove").transform.localPosition.x + 10f, GameObject.Find ("ClipMove").transform.localPosition.y);
					GameObject.Find ("clip1").transform.localPosition = new Vector2 (GameObject.Find ("clip1").transform.localPosition.x - 20f, GameObject.Find ("clip1").transform.localPosition.y);
					GameObject.Find ("CutMain").GetComponent<RectTransform>().sizeDelta = new Vector2 (GameObject.Find ("CutMain").GetComponent<RectTransform>().sizeDelta.x+32.71f, GameObject.Find ("CutMain").GetComponent<RectTransform>().sizeDelta.y);
					// On reaching the open limit the clip locks, ClipDone1 flips so later calls
					// close, and the next tray comes in: StickTray in level 1, GrandarTray in
					// level 4.
					if (GameObject.Find ("ClipMove").transform.localPosition.x >= -65f && StaticVariables.LevelSelect == 1) {
						obj.tag = "NotMove";
						ClipDone1 = true;
						StartCoroutine ("NextToolAnimate", GameObject.Find ("StickTray"));
						GameObject.Find ("ClipMoveHint").GetComponent<Image> ().enabled = false;
						GameObject.Find ("arrowHint").GetComponent<Image> ().enabled = true;
						GameObject.Find ("Particles2").GetComponent<ParticleSystem> ().Play ();
					} else if (GameObject.Find ("ClipMove").transform.localPosition.x >= -231f  && StaticVariables.LevelSelect == 4) {
						
						obj.tag = "NotMove";
						ClipDone1 = true;
						StartCoroutine ("NextToolAnimate", GameObject.Find ("GrandarTray"));
						GameObject.Find ("ClipMoveHint").GetComponent<Image> ().enabled = false;
						GameObject.Find ("arrowHint").GetComponent<Image> ().enabled = true;
						GameObject.Find ("Particles2").GetComponent<ParticleSystem> ().Play ();
					}
				} else {
					GameObject.Find ("ClipMove").transform.localPosition = new Vector2 (GameObject.Find ("ClipMove").transform.localPosition.x - 10f, GameObject.Find ("ClipMove").transform.localPosition.y);
					GameObject.Find ("clip1").transform.localPosition = new Vector2 (GameObject.Find ("clip1").transform.localPosition.x + 20f, GameObject.Find ("clip1").transform.localPosition.y);
					GameObject.Find ("CutMain").GetComponent<RectTransform>().sizeDelta = new Vector2 (GameObject.Find ("CutMain").GetComponent<RectTransform>().sizeDelta.x-32.71f, GameObject.Find ("CutMain").GetComponent<RectTransform>().sizeDelta.y);
					// On reaching the closed limit the clip drops to y -110 and leaves, and
					// StepleTray slides in after 0.5 s. The stitch hints SewHint1 to SewHint15
					// (level 1) or SewHint1 to SewHint12 (level 4) are shown; each must exist and
					// be active, since GameObject.Find returns null otherwise.
					if (GameObject.Find ("ClipMove").transform.localPosition.x <= -135f && StaticVariables.LevelSelect == 1) {
						obj.tag = "NotMove";
						iTween.MoveTo (clipMove, iTween.Hash ("y", -110, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
						iTween.MoveTo (clipMove, iTween.Hash ("delay", .25, "x", 800, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));						iTween.MoveTo (GameObject.Find ("StepleTray").gameObject, iTween.Hash ("delay", .5, "x", 0, "time", .5f, "easeType", iTween.EaseType.linear, "islocal", true));
						for (int i = 1; i <= 15; i++) {
							GameObject.Find ("SewHint"+i).GetComponent<Image>().enabled=true;
						}
						GameObject.Find ("ClipMoveHint").GetComponent<Image> ().enabled = false;

					} else if (GameObject.Find ("ClipMove").transform.localPosition.x <= -291f && StaticVariables.LevelSelect == 4) {
						obj.tag = "NotMove";
						iTween.MoveTo (clipMove, iTween.Hash ("y", -110, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
						iTween.MoveTo (clipMove, iTween.Hash ("delay", .25, "x", 800, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));						iTween.MoveTo (GameObject.Find ("StepleTray").gameObject, iTween.Hash ("delay", .5, "x", 0, "time", .5f, "easeType", iTween.EaseType.linear, "islocal", true));
						for (int i = 1; i <= 12; i++) {
							GameObject.Find ("SewHint"+i).GetComponent<Image>().enabled=true;
						}
						GameObject.Find ("ClipMoveHint").GetComponent<Image> ().enabled = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// The first call pulls kneetissue and the stick aside and brings TweezerTray in. The second
	/// call can only run after the pressed object's tag is cleared again. It puts the tissue back,
	/// sends the stick off after 0.3 s, and unlocks clip2 and ClipMove for the closing half of
	/// ClipDrag.
	/// </summary>
	public void StickDrag(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			if (!stickDone1) {
				stickDone1 = true;
				obj.tag = "NotMove";
				iTween.MoveTo (GameObject.Find ("kneetissue"), iTween.Hash ("x", -132, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("movingStick"), iTween.Hash ("x", -100, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				StartCoroutine ("NextToolAnimate", GameObject.Find ("TweezerTray"));
				GameObject.Find ("StickDrag").GetComponent<Image>().enabled=false;
				GameObject.Find ("arrowHint").GetComponent<Image>().enabled=true;
			} else {
				obj.tag = "NotMove";
				iTween.MoveTo (GameObject.Find ("kneetissue"), iTween.Hash ("x", 2, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("movingStick"), iTween.Hash ("x", 21, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find ("clip2").tag = "Untagged";
				iTween.MoveTo (GameObject.Find ("movingStick"), iTween.Hash ("delay", .3f, "x", 800, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find ("ClipMove").tag = "Untagged";
				GameObject.Find ("ClipMoveHint").GetComponent<Image> ().enabled = true;
				GameObject.Find ("StickDrag2").GetComponent<Image>().enabled=false;
			}
		}
	}

	/// <summary>
	/// Brain version of StickDrag. The first call turns on the SkinLayer2 mask, pulls jhilli and
	/// the stick aside, shows Brain2 with its pop from BrainOutAnim and brings ScissorCottonTray
	/// in. The second puts jhilli back, sends the stick off, slides BrainPlateTray in, hides Brain
	/// and the blood images, turns the mask off, and enables the plate's collider with its hint.
	/// </summary>
	public void StickDragBrain(GameObject obj)
	{
		if (obj.tag != "NotMove") {
			if (!stickDone2){
				stickDone2 = true;
				obj.tag = "NotMove";
				GameObject.Find ("SkinLayer2").GetComponent<Mask>().enabled=true;
				iTween.MoveTo (GameObject.Find ("jhilli"), iTween.Hash ("x", -481, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("movingStick"), iTween.Hash ("x", -308, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("Brain2").GetComponent<Image>().enabled=true;
				StartCoroutine("BrainOutAnim");
				StartCoroutine ("NextToolAnimate", GameObject.Find ("ScissorCottonTray"));
				GameObject.Find ("handHint").GetComponent<Image>().enabled=true;
				GameObject.Find ("StickDrag1").GetComponent<Image>().enabled=false;
			}else {
				obj.tag = "NotMove";
				iTween.MoveTo (GameObject.Find ("jhilli"), iTween.Hash ("x", -3, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("movingStick"), iTween.Hash ("x", 166, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("movingStick"), iTween.Hash ("delay", .3f, "x", 800, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("BrainPlateTray"), iTween.Hash ("delay", .3f, "x", 0, "time", .25, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find ("Brain").GetComponent<Image> ().enabled = false;
				GameObject.Find ("blood1").GetComponent<Image> ().enabled = false;
				GameObject.Find ("blood2").GetComponent<Image> ().enabled = false;
				GameObject.Find ("SkinLayer2").GetComponent<Mask>().enabled=false;
				GameObject.Find ("movingBrainPlate").GetComponent<BoxCollider2D>().enabled=true;
				GameObject.Find ("PlateHint").GetComponent<Image>().enabled=true;
				GameObject.Find ("StickDrag2").GetComponent<Image>().enabled=false;
			}
		}
	}
	/// <summary>
	/// Pops Brain2 from scale 0 to 1.2 and back to 1 in two 0.1 s TweenScale steps, then leaves it
	/// pulsing to 1.05 every 0.7 s. Each TweenScale is destroyed before the next is added. Unity
	/// destroys components at the end of the frame, so the short wait lets the old one go before
	/// GetComponent looks up the new one.
	/// </summary>
	IEnumerator BrainOutAnim ()
	{
		yield return new WaitForSeconds(.1f);
		GameObject.Find ("Brain2").AddComponent<TweenScale>();
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().from = new Vector2 (0f,0f);
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().duration = .1f;
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds(.1f);
		Destroy(GameObject.Find ("Brain2").GetComponent<TweenScale>());
		yield return new WaitForSeconds(.01f);
		GameObject.Find ("Brain2").AddComponent<TweenScale>();
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().to = new Vector2 (1f,1f);
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().duration = .1f;
		GameObject.Find ("Brain2").GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds(.1f);
		Destroy(GameObject.Find ("Brain2").GetComponent<TweenScale>());
		yield return new WaitForSeconds(.1f);
		iTween.ScaleTo (GameObject.Find ("Brain2"),iTween.Hash ("time",.7f ,"scale",Vector3.one*1.05f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Runs once, guarded by StaticVariables.EyeStretchDone, and disables the pressed button. The
	/// two eye catchers slide in over 0.5 s, one from -910 to -391 and the other from 910 to 533.
	/// </summary>
	public void EyeStretchTreat(RectTransform image)
	{
		if (!StaticVariables.EyeStretchDone) {
			StaticVariables.EyeStretchDone = true;
			image.GetComponent<Button> ().interactable = false;

			GameObject.Find ("EyeCatcher1").AddComponent<TweenPosition> ();
			GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ().from = new Vector2(0f,-910f);
			GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ().to = new Vector2(0f,-391f);
			GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ().duration = .5f;
			GameObject.Find ("EyeCatcher2").AddComponent<TweenPosition> ();
			GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ().from = new Vector2(0f,910f);
			GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ().to = new Vector2(0f,533f);
			GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ().duration = .5f;
			StartCoroutine ("EyeCatcherAnim");
		}
	}

	/// <summary>
	/// After the slide-in the tweens are removed. 0.5 s later the eye, its shine and ShowerDirt are
	/// stretched in y from 1 to 1.2 over 0.3 s while the catchers open further, to -420 and 570.
	/// After 0.4 s all tweens are removed, and 0.2 s later the sparkle plays, the tweezer unlocks
	/// at full colour and both dirt colliders are enabled.
	/// </summary>
	IEnumerator EyeCatcherAnim()
	{
		yield return new WaitForSeconds(.5f);
		Destroy (GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ());
		Destroy (GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ());
		yield return new WaitForSeconds(.5f);
		// The right eye is stretched while RightEyeTreated is false; the left eye gets its turn
		// only after that is set, with x scale -1 keeping the eye mirrored.
		if (!StaticVariables.RightEyeTreated) {
			GameObject.Find ("Eye").AddComponent<TweenScale> ();
			GameObject.Find ("Eye").GetComponent<TweenScale> ().from = new Vector2 (1f, 1f);
			GameObject.Find ("Eye").GetComponent<TweenScale> ().to = new Vector2 (1f, 1.2f);
			GameObject.Find ("Eye").GetComponent<TweenScale> ().duration = .3f;
			GameObject.Find ("EyeShine").AddComponent<TweenScale> ();
			GameObject.Find ("EyeShine").GetComponent<TweenScale> ().from = new Vector2 (1f, 1f);
			GameObject.Find ("EyeShine").GetComponent<TweenScale> ().to = new Vector2 (1f, 1.2f);
			GameObject.Find ("EyeShine").GetComponent<TweenScale> ().duration = .3f;
			GameObject.Find ("ShowerDirt").AddComponent<TweenScale> ();
			GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ().from = new Vector2 (1f, 1f);
			GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ().to = new Vector2 (1f, 1.2f);
			GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ().duration = .3f;
		}	else if (!StaticVariables.LeftEyeTreated) {
			GameObject.Find ("Eye").AddComponent<TweenScale> ();
			GameObject.Find ("Eye").GetComponent<TweenScale> ().from = new Vector2 (-1f, 1f);
			GameObject.Find ("Eye").GetComponent<TweenScale> ().to = new Vector2 (-1f, 1.2f);
			GameObject.Find ("Eye").GetComponent<TweenScale> ().duration = .3f;
			GameObject.Find ("EyeShine").AddComponent<TweenScale> ();
			GameObject.Find ("EyeShine").GetComponent<TweenScale> ().from = new Vector2 (-1f, 1f);
			GameObject.Find ("EyeShine").GetComponent<TweenScale> ().to = new Vector2 (-1f, 1.2f);
			GameObject.Find ("EyeShine").GetComponent<TweenScale> ().duration = .3f;
			GameObject.Find ("ShowerDirt").AddComponent<TweenScale> ();
			GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ().from = new Vector2 (-1f, 1f);
			GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ().to = new Vector2 (-1f, 1.2f);
			GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ().duration = .3f;
		}
		GameObject.Find ("EyeCatcher1").AddComponent<TweenPosition> ();
		GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ().from = new Vector2(0f,-391f);
		GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ().to = new Vector2(0f,-420f);
		GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ().duration = .3f;
		GameObject.Find ("EyeCatcher2").AddComponent<TweenPosition> ();
		GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ().from = new Vector2(0f,533f);
		GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ().to = new Vector2(0f,570f);
		GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ().duration = .3f;
		yield return new WaitForSeconds(.4f);
		Destroy (GameObject.Find ("EyeCatcher1").GetComponent<TweenPosition> ());
		Destroy (GameObject.Find ("EyeCatcher2").GetComponent<TweenPosition> ());
		Destroy (GameObject.Find ("Eye").GetComponent<TweenScale> ());
		Destroy (GameObject.Find ("EyeShine").GetComponent<TweenScale> ());
		Destroy (GameObject.Find ("ShowerDirt").GetComponent<TweenScale> ());
		yield return new WaitForSeconds(.2f);
		GameObject.Find ("SparkParticles").transform.localPosition = new Vector3 (3f, 0f, -875f);
		GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find("TweezerTray").tag = "Untagged";
		GameObject.Find ("TweezerTray").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		GameObject.Find ("Eyedirt1").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("Eyedirt2").GetComponent<BoxCollider2D>().enabled=true;
	}

	/// <summary>
	/// Highlights a tool: resets its Image or SpriteRenderer colour to opaque white, reparents
	/// SparkParticles under setParent at particlePos and plays it, then starts the 0.2 s ping-pong
	/// pulse to 1.2.
	/// </summary>
	public void ToolsPingPong(Vector3 fromScale,Vector3 toScale,GameObject gObj,GameObject setParent,Vector3 particlePos)
	{
		if (gObj.GetComponent<Image> ()) {
			gObj.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		} else if (gObj.GetComponent<SpriteRenderer> ()) {
			gObj.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
		// Assigning the parent directly keeps the world position; the local position set next then
		// places the sparkle relative to the new parent.
		GameObject.Find ("SparkParticles").transform.parent = setParent.transform;
		GameObject.Find ("SparkParticles").transform.localPosition = particlePos;
		GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (gObj,iTween.Hash ("time",.2f ,"scale",Vector3.one*1.2f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Two seconds after Start, unlocks Tool1, shows HandHint when the scene has an active one,
	/// highlights the tool under GamePlay1BottomBar and plays sound 3.
	/// </summary>
	IEnumerator UnlockFirstTool()
	{
		yield return new WaitForSeconds (2f);
		Tool1.tag = "Untagged";
		if (GameObject.Find ("HandHint")) {
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		}
		ToolsPingPong (new Vector3 (1f,1f,1f), new Vector3 (1.2f, 1.2f, 1.2f), Tool1, GameObject.Find("GamePlay1BottomBar").gameObject, new Vector3 (-3f, 31f, -875f));
		MSState.audioClipSound (3, 0f);
	}
	//For Common Scriptable Scene Change

	public void LoadScene()
	{	
		// Activates the fade object and starts its EasyTween animation.
		FadeObject.SetActive (true);
		FadeObject.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
	}

	public void ChangeScene()
	{
		// Loads StoryScreen by name; the scene must be in the build settings for this to succeed.
		SceneManager.LoadScene("StoryScreen");
	}

}
