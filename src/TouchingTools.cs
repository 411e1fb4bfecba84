/*
 * Runs a two-level tool-tray surgery minigame, with StaticVariables.LevelSelect 2 using the
 * heart-named fields and 3 the kidney-named ones. StartAnimationTrayTools slides the first tool
 * in. BeginDrag hides a tray icon and stores a "moving" copy in imageToMove, Drag makes that copy
 * follow the pointer, and EndDrag tweens it home before DisableImageMethod restores the icon. Tool
 * handlers (marker, knife, clip buttons, shock, injection) advance image fill amounts or
 * StaticVariables counters; on completion, DoneWithToolMoveBack and CallToolMoveIn slide the used
 * tray out, slide the next one in and re-aim the hint arrows. Most scene objects are located by
 * name through GameObject.Find, and coroutines are started by their string names.
 */
using UnityEngine;
using System.Collections;

public class TouchingTools : MonoBehaviour 
{
	/// <summary>
	/// The copy that currently follows the pointer. It is non-null only between a matched BeginDrag
	/// and the next EndDrag, and BeginDrag refuses to start while it is set, so only one tool is
	/// dragged at a time.
	/// </summary>
	GameObject imageToMove;

	/// <summary>
	/// Shared sparkle effect. ToolsPingPong moves it next to each newly arrived tray tool and plays
	/// it, BeginDrag stops it, and DisableImageMethod plays it again.
	/// </summary>
	public GameObject SparkParticles;

	/// <summary>
	/// Unlike the copies found by name, this copy and the clip copies below are shown and hidden
	/// with SetActive rather than by toggling their Image component.
	/// </summary>
	public GameObject movingInjectionHeart;
	public GameObject movingClipHeart;

	//Tray Objects For HeartPatient
	public GameObject trayInjection;
	public GameObject trayPyodine;
	public GameObject trayCotton;
	public GameObject trayMarker;
	public GameObject trayKnife;
	public GameObject trayClip;
	public GameObject trayScissor;
	public GameObject trayShocked;
	public GameObject trayStaple;
	public GameObject trayTube;
	public GameObject FadeObject;

	//Tray Objects For KidneyPatient
	public GameObject trayCottonKidney;
	public GameObject trayPyodineKidney;
	public GameObject trayMarkerKidney;
	public GameObject trayKnifeKidney;
	public GameObject trayClipKidney;
	public GameObject trayStickKidney;
	public GameObject trayStapleKidney;
	public GameObject trayCluchKidney;
	public GameObject trayLaserKidney;
	public GameObject trayShowerKidney;
	public GameObject trayKnifeZoomKidney;
	public GameObject trayStapleZoomKidney;
	public GameObject movingClipKidney;

	/// <summary>
	/// In level 3, Start makes these images fully transparent before enabling them, so they stay
	/// invisible until something fades their alpha back up.
	/// </summary>
	public GameObject[] blurImagesArrayKidney;

	/// <summary>
	/// Sound player fetched from the "SoundEffects" object in Start; every audioClipSound call in
	/// this class goes through it.
	/// </summary>
	SoundEffectPlay MSState;

	/// <summary>
	/// Pointer position from the previous markerDrag call. It starts at (0,0), so the first call
	/// can never count as a downward stroke and only records a position.
	/// </summary>
	Vector2 lastTouchPositionMarkerHeart;

	/// <summary>
	/// Each scraping handler keeps its own previous sample, so strokes with one tool never affect
	/// the downward test of another.
	/// </summary>
	Vector2 lastTouchPositionKnifeHeart;
	Vector2 lastTouchPositionKnifeZoom;

	void Start()
	{
		// This lookup must succeed before any tool arrives, because ToolsPingPong and
		// FinishingParticlesStart call MSState without a null check.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		StartCoroutine ("StartAnimationTrayTools");
		// The session label is a fixed prefix plus the current scene name, so each scene reports
		// under its own name.
		FlurryAnalyticsCheck.StartFlurry ("Halloween ER Emer-" + Application.loadedLevelName);
		if (StaticVariables.LevelSelect == 3) 
		{
			for (int i = 0; i < blurImagesArrayKidney.Length; i++) 
			{
				// CrossFadeAlpha with target 0 and duration 0 sets the alpha at once, so enabling
				// the Image on the next line shows nothing yet.
				blurImagesArrayKidney [i].GetComponent<UnityEngine.UI.Image> ().CrossFadeAlpha (0, 0, true);
				blurImagesArrayKidney [i].GetComponent<UnityEngine.UI.Image> ().enabled = true;
			}
		}
	}

	void Update () 
	{
	
	}

	/// <summary>
	/// Called when a drag starts on a tray icon. Objects tagged "NotMove" are ignored, and so is
	/// any drag that begins while another copy is still held. The tray's pulsing scale tween is
	/// stopped and its scale reset to 1, because the ping-pong may have left it mid-pulse. The
	/// icon's name then selects which moving copy to show. A name that matches no branch leaves
	/// imageToMove null, so the later Drag and EndDrag calls for that icon do nothing.
	/// </summary>
	public void BeginDrag(RectTransform image) 
	{
		if (imageToMove == null && image.tag != "NotMove") 
		{
			SparkParticles.GetComponent<ParticleSystem>().Stop();
			image.GetComponent<TweenScale>().enabled = false;
			image.transform.localScale = new Vector3(1,1,1);
			// Only levels 2 and 3 select a copy. With any other LevelSelect value, the sparkle is
			// still stopped and the scale reset, but nothing follows the pointer.
			if (StaticVariables.LevelSelect == 2 || StaticVariables.LevelSelect == 3) 
			{
				if (image.name == "trayInjection") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					imageToMove = movingInjectionHeart.gameObject;
					imageToMove.SetActive (true);
				} 
				else if (image.name == "trayPyodine") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					// GameObject.Find returns only active objects, so copies located this way must
					// stay active in the hierarchy. That is why they are shown and hidden through
					// Image.enabled instead of SetActive.
					imageToMove = GameObject.Find ("movingPyodine").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image> ().enabled = true;
					// The cap appears and tweens over 0.3 s to z rotation 231 and local position
					// (-155,29). EndDrag reverses this to z 180 at (-2.7,189).
					GameObject.Find ("pyodineCap").GetComponent<UnityEngine.UI.Image> ().enabled = true;
					iTween.RotateTo (GameObject.Find ("pyodineCap"), iTween.Hash ("z", 231, "easetype", iTween.EaseType.easeInOutSine, "time", 0.3f));
					iTween.MoveTo (GameObject.Find ("pyodineCap"), iTween.Hash ("position", new Vector3 (-155, 29, 0), "time", 0.3f,"easeType", iTween.EaseType.linear,"islocal",true));
				} 
				else if (image.name == "trayCotton") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingCotton").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image> ().enabled = true;
				} 
				else if (image.name == "trayMarker") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingMarker").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image> ().enabled = true;
				} 
				else if (image.name == "trayKnife") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingKnife").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image> ().enabled = true;
				} 
				else if (image.name == "trayClip") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					// The outer check admits only levels 2 and 3, so one of these two assignments
					// always runs before SetActive.
					if (StaticVariables.LevelSelect == 2) {
						imageToMove = movingClipHeart.gameObject;
					} else if (StaticVariables.LevelSelect == 3) {
						imageToMove = movingClipKidney.gameObject;
					}
					imageToMove.SetActive (true);
				} 
				else if (image.name == "trayScissor") 
				{
					image.GetComponent<UnityEngine.UI.Image> ().enabled = false;
					imageToMove = GameObject.Find ("movingScissor").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayShocked") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find("movingShocked").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "traySteple") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingSteple").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
					// The staple copy has a child image that is shown with it. DisableImageMethod
					// hides both again.
					imageToMove.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayTube") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingTube").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
					GameObject.Find ("tubeCap").GetComponent<UnityEngine.UI.Image> ().enabled = true;
					iTween.RotateTo (GameObject.Find ("tubeCap"), iTween.Hash ("z", 231, "easetype", iTween.EaseType.easeInOutSine, "time", 0.3f));
					iTween.MoveTo (GameObject.Find ("tubeCap"), iTween.Hash ("position", new Vector3 (-167, 27, 0), "time", 0.3f,"easeType", iTween.EaseType.linear,"islocal",true));
				} 
				else if (image.name == "trayStickKidney") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingStickKidney").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayLaserKidney") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingLaserKidney").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayShowerKidney") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingShowerKidney").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
					// The shower copy's child particle system runs for as long as the copy is
					// held. DisableImageMethod stops it.
					imageToMove.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
				} 
				else if (image.name == "trayKnifeZoom") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingKnifeZoom").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayCluchKidney") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					// StaticVariables.cluch1Done picks which of the two clutch copies is dragged.
					// Both use the same tray icon and the same return position in EndDrag.
					if (StaticVariables.cluch1Done == false) 
					{
						imageToMove = GameObject.Find ("movingCluchKidney1").gameObject;
					} 
					else 
					{
						imageToMove = GameObject.Find ("movingCluchKidney2").gameObject;
					}
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayStaple") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingSteple").gameObject;
					// This branch reuses the "movingSteple" copy but mirrors it with x scale -0.6
					// and rotates it to 406 degrees, which is the same as 46. These values stay on
					// the object after the drag, and the traySteple branch above does not set
					// them.
					imageToMove.transform.localScale = new Vector2(-0.6f,0.6f);
					imageToMove.transform.localRotation = Quaternion.Euler (0, 0, 406);
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
					imageToMove.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
				} 
				else if (image.name == "trayStapleZoomKidney") 
				{
					image.GetComponent<UnityEngine.UI.Image>().enabled = false;
					imageToMove = GameObject.Find ("movingStepleZoom").gameObject;
					imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
					imageToMove.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Places the copy at the pointer's screen position, converted by the main camera at a depth of
	/// 10 units. It only acts while BeginDrag has set imageToMove.
	/// </summary>
	public void Drag(RectTransform image) 
	{
		if (image.tag != "NotMove" && imageToMove != null) 
		{
			imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
		}
	}

	/// <summary>
	/// Moves the dragged object itself rather than a copy, so it needs no BeginDrag and leaves
	/// imageToMove untouched.
	/// </summary>
	public void DragScissorHeart(RectTransform image) 
	{
		if (image.tag != "NotMove") 
		{
			image.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
		}
	}

	/// <summary>
	/// Ends a drag. The held copy tweens over 0.25 s to a hand-tuned local position chosen by the
	/// tray icon's name. DisableImageMethod then runs after the same 0.25 s to hide the copy and
	/// restore the icon.
	/// </summary>
	public void EndDrag(RectTransform image) 
	{
		if (imageToMove != null && image.tag != "NotMove") 
		{
			if (image.name == "trayInjection" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-27,88,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayPyodine" && image.tag != "NotMove") 
			{
				// The pyodine cap returns from its open pose to the bottle top, reversing what
				// BeginDrag did.
				iTween.RotateTo (GameObject.Find ("pyodineCap"), iTween.Hash ("z", 180, "easetype", iTween.EaseType.easeInOutSine, "time", 0.25f));
				iTween.MoveTo (GameObject.Find ("pyodineCap"), iTween.Hash ("position", new Vector3 (-2.7f, 189, 0), "time", 0.25f,"easeType", iTween.EaseType.linear,"islocal",true));
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-2,75,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayCotton" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(2,50,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayMarker" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-14,111,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayKnife" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-3,146,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayClip" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-23,102,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayScissor" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(6,136,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayShocked" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(3,148,0),"time",0.25,"islocal",true));
			} 
			else if ((image.name == "traySteple" || image.name == "trayStaple") && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-1,49,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayTube" && image.tag != "NotMove") 
			{
				iTween.RotateTo (GameObject.Find ("tubeCap"), iTween.Hash ("z", 180, "easetype", iTween.EaseType.easeInOutSine, "time", 0.25f));
				iTween.MoveTo (GameObject.Find ("tubeCap"), iTween.Hash ("position", new Vector3 (1.8f, 153.8f, 0), "time", 0.25f,"easeType", iTween.EaseType.linear,"islocal",true));
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(2,50,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayStickKidney" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-25,137,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayLaserKidney" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-2,120,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayShowerKidney" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(25,-8.5f,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayKnifeZoom" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-3,143,0),"time",0.25,"islocal",true));
			}
			else if (image.name == "trayCluchKidney" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-13,36,0),"time",0.25,"islocal",true));
			} 
			else if (image.name == "trayStapleZoomKidney" && image.tag != "NotMove") 
			{
				iTween.MoveTo (imageToMove,iTween.Hash("position",new Vector3(-1,49,0),"time",0.25,"islocal",true));
			}
			// The coroutine receives its own reference to the copy, which lets the next line clear
			// imageToMove while the return animation is still running.
			StartCoroutine ("DisableImageMethod", imageToMove.gameObject);
		}
		// Cleared on every call, even when the checks above fail, so a drag that started on a tool
		// that later became "NotMove" does not leave a copy stuck in the held state.
		imageToMove = null;
	}

	/// <summary>
	/// Waits 0.25 s, the length of EndDrag's return tween, and replays the sparkle. It then matches
	/// the copy's own name, not the tray's, to decide which copy to hide and which tray icon to
	/// show again. For tools that exist in both levels, LevelSelect picks between the level-2 and
	/// level-3 tray fields.
	/// </summary>
	IEnumerator DisableImageMethod(GameObject image)
	{
		yield return new WaitForSeconds (0.25f);
		SparkParticles.GetComponent<ParticleSystem> ().Play ();
		// Only an object named exactly "movingInjection" is deactivated and has trayInjection
		// restored here.
		if (image.name == "movingInjection")
		{
			image.SetActive (false);
			trayInjection.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingPyodine") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find ("pyodineCap").GetComponent<UnityEngine.UI.Image> ().enabled = false;
			if (StaticVariables.LevelSelect == 2) {
				trayPyodine.GetComponent<UnityEngine.UI.Image>().enabled = true;
			} else if (StaticVariables.LevelSelect == 3) {
				trayPyodineKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
		} 
		else if (image.name == "movingCotton") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			if (StaticVariables.LevelSelect == 2) {
				trayCotton.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			} else if (StaticVariables.LevelSelect == 3) {
				trayCottonKidney.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			}
		} 
		else if (image.name == "movingMarker") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			if (StaticVariables.LevelSelect == 2) {
				trayMarker.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			} else if (StaticVariables.LevelSelect == 3) {
				trayMarkerKidney.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			}
		} 
		else if (image.name == "movingKnife") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			if (StaticVariables.LevelSelect == 2) {
				trayKnife.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			} else if (StaticVariables.LevelSelect == 3) {
				trayKnifeKidney.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			}
		} 
		else if (image.name == "movingClip") 
		{
			// Clip copies are deactivated rather than having their Image hidden, matching how
			// BeginDrag activated them with SetActive.
			image.SetActive (false);
			if (StaticVariables.LevelSelect == 2) {
				trayClip.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			} else if (StaticVariables.LevelSelect == 3) {
				trayClipKidney.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			}
		} 
		else if (image.name == "movingScissor") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayScissor.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingShocked") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayShocked.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingSteple") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			if (StaticVariables.LevelSelect == 2) {
				trayStaple.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			} else if (StaticVariables.LevelSelect == 3) {
				trayStapleKidney.GetComponent<UnityEngine.UI.Image> ().enabled = true;
			}
		} 
		else if (image.name == "movingTube") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find ("tubeCap").GetComponent<UnityEngine.UI.Image> ().enabled = false;
			trayTube.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingStickKidney") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayStickKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingLaserKidney") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayLaserKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// Dragging the laser does not start any sound in this class, but its return stops the
			// AudioSource on the scene object "laser".
			GameObject.Find ("laser").GetComponent<AudioSource> ().Stop ();
		} 
		else if (image.name == "movingShowerKidney") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayShowerKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
			// Stops both the water particles that BeginDrag started and the AudioSource on
			// "showerSound".
			GameObject.Find ("showerSound").GetComponent<AudioSource> ().Stop ();
		} 
		else if (image.name == "movingKnifeZoom") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayKnifeZoomKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingCluchKidney1" || image.name == "movingCluchKidney2") 
		{
			// Both clutch copies restore the clutch tray icon, which BeginDrag hid.
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayCluchKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
		} 
		else if (image.name == "movingStepleZoom") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			// The zoomed staple also hides the separate "stapleHandle" image.
			GameObject.Find ("stapleHandle").GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayStapleZoomKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
	}

	/// <summary>
	/// Public entry point for a UI event. It forwards the clicked object to the ShockAnimation
	/// coroutine, started by name.
	/// </summary>
	public void ShockAnimationStart(GameObject image)
	{
		StartCoroutine ("ShockAnimation", image.gameObject);
	}

	/// <summary>
	/// Disables the button for the whole animation. It pulses the "heart" scale tween and swaps
	/// between two sprites with seven 0.2 s waits, about 1.4 s in all, then stops the pulse, resets
	/// the scale and waits 0.5 s more. While StaticVariables.shockCount is below 2, the count goes
	/// up and the button is re-enabled. If the count starts at 0, presses one and two raise it to 1
	/// and 2, and the third press finishes the step.
	/// </summary>
	IEnumerator ShockAnimation(GameObject image)
	{
		// This very short wait moves the work past the frame in which the click was handled.
		yield return new WaitForSeconds (0.001f);
		MSState.audioClipSound (4, 0);
		image.GetComponent<UnityEngine.UI.Button> ().interactable = false;
		GameObject.Find ("heart").GetComponent<TweenScale> ().PlayForward ();
		// The sprite is loaded by its path inside a Resources folder on every swap.
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked-2");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked_empty");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked-2");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked_empty");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked-2");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked_empty");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked-2");
		yield return new WaitForSeconds (0.2f);
		image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite> ("5- Heart_Gameplay/shocked_empty");
		GameObject.Find ("heart").GetComponent<TweenScale> ().enabled = false;
		GameObject.Find ("heart").transform.localScale = new Vector3 (1, 1, 1);
		yield return new WaitForSeconds (0.5f);
		if (StaticVariables.shockCount < 2 ) 
		{
			StaticVariables.shockCount++;
			print ("shockCount : " + StaticVariables.shockCount);
			image.GetComponent<UnityEngine.UI.Button> ().interactable = true;
		} 
		else 
		{
			// When finished, the particles burst at "injectionCollider" and the shock image goes
			// to DoneWithToolMoveBack. That coroutine acts only if the image is named
			// "movingShocked".
			FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("injectionCollider").gameObject);
			StartCoroutine ("DoneWithToolMoveBack", image.gameObject);
		}
	}

	/// <summary>
	/// StaticVariables.isInjectionHandle is cleared before anything else, so further presses do
	/// nothing until other code sets it true again. The handle rises 50 local units, particles
	/// burst at the injection spot, and InjectionMoveBack takes the "movingInjection" object.
	/// </summary>
	public void InjectionPointerDown(GameObject image)
	{
		if (StaticVariables.isInjectionHandle == true) 
		{
			StaticVariables.isInjectionHandle = false;
			MSState.audioClipSound (20, 0);
			iTween.MoveTo (image.gameObject, iTween.Hash ("y", image.transform.localPosition.y + 50, "duration", 1.3f,"islocal",true));
			FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("injectionCollider").gameObject);
			StartCoroutine ("InjectionMoveBack", GameObject.Find ("movingInjection").gameObject);
		}
	}

	/// <summary>
	/// After 0.5 s the syringe is reparented under "movingObjects", so the local target (-27,88)
	/// below is measured in that parent. This is the same return point EndDrag uses for the
	/// injection.
	/// </summary>
	IEnumerator InjectionMoveBack(GameObject image)
	{
		yield return new WaitForSeconds (0.5f);
		image.transform.parent = GameObject.Find ("movingObjects").transform;
		iTween.RotateTo (image.gameObject, iTween.Hash ("z", 170.6f, "duration", 0.25f));
		iTween.MoveTo (image.gameObject,iTween.Hash("position",new Vector3(-27,88,0),"time",0.25,"islocal",true));
		StartCoroutine ("InjectionImageHide", image.gameObject);
	}

	/// <summary>
	/// Once the 0.25 s return ends, this hides the syringe and shows the tray icon. The tray slides
	/// to x 717 at its current y after a 0.5 s delay, the pyodine tray is queued to slide in, and
	/// the arrow is aimed with the same values as the level-2 start.
	/// </summary>
	IEnumerator InjectionImageHide(GameObject image)
	{
		yield return new WaitForSeconds (0.25f);
		image.SetActive (false);
		trayInjection.GetComponent<UnityEngine.UI.Image>().enabled = true;
		ToolsMoveOut(trayInjection.gameObject, trayInjection.transform.localPosition, new Vector3(717,trayInjection.transform.localPosition.y,0), 0.5f);
		StartCoroutine ("CallToolMoveIn", trayPyodine.gameObject);
		HintPosition (new Vector3 (-78, 182, 0), new Vector3 (-115, 205, 0), Quaternion.Euler (0, 0, -143), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("character").gameObject);
	}

	/// <summary>
	/// Scraping handler for the marker. Each call in which the pointer is lower than on the
	/// previous call moves the tool down 3.5 units (and left 0.9 in level 3) and adds 0.008 to the
	/// "markerImage" fill. From 0, a full fill takes about 125 downward calls, a total drop of
	/// about 437 units. At full fill the tool is tagged "NotMove" to lock it, tweened home and
	/// passed to DoneWithToolMoveBack.
	/// </summary>
	public void markerDrag(GameObject obj)
	{
		if (obj.tag != "NotMove") 
		{
			// The fill check means calls made after completion, or while an upward stroke is in
			// progress, move nothing.
			if (Input.mousePosition.y < lastTouchPositionMarkerHeart.y && GameObject.Find ("markerImage").GetComponent<UnityEngine.UI.Image>().fillAmount < 1) 
			{
				if (StaticVariables.LevelSelect == 2) 
				{
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x, (obj.transform.localPosition.y - 3.5f), 0);
				} 
				else if (StaticVariables.LevelSelect == 3) 
				{
					obj.transform.localPosition = new Vector3 ((obj.transform.localPosition.x - 0.9f), (obj.transform.localPosition.y - 3.5f), 0);
				}
				GameObject.Find ("markerImage").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.008f;
				if (GameObject.Find ("markerImage").GetComponent<UnityEngine.UI.Image>().fillAmount >= 1) 
				{
					// The new tag makes this handler, BeginDrag, Drag and EndDrag ignore the tool
					// from now on.
					obj.tag = "NotMove";
					obj.transform.parent = GameObject.Find ("movingObjects").transform;
					iTween.MoveTo (obj,iTween.Hash("position",new Vector3(-14,111,0),"time",0.25,"islocal",true));
					StartCoroutine ("DoneWithToolMoveBack", obj.gameObject);
					FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
				}
			} 
		} 
		// Recorded on every call, even when locked or moving up, so each comparison is only
		// against the immediately preceding sample.
		lastTouchPositionMarkerHeart = Input.mousePosition;
	}

	/// <summary>
	/// The same scraping logic as markerDrag, driving the "cutImage" fill. On completion it also
	/// fades the marker line's alpha to 0 over 2 s.
	/// </summary>
	public void knifeDrag(GameObject obj)
	{
		if (obj.tag != "NotMove") 
		{
			if (Input.mousePosition.y < lastTouchPositionKnifeHeart.y && GameObject.Find ("cutImage").GetComponent<UnityEngine.UI.Image>().fillAmount < 1) 
			{
				if (StaticVariables.LevelSelect == 2) 
				{
					obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x, (obj.transform.localPosition.y - 3.5f), 0);
				} 
				else if (StaticVariables.LevelSelect == 3) 
				{
					obj.transform.localPosition = new Vector3 ((obj.transform.localPosition.x - 0.9f), (obj.transform.localPosition.y - 3.5f), 0);
				}
				GameObject.Find ("cutImage").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.008f;
				if (GameObject.Find ("cutImage").GetComponent<UnityEngine.UI.Image>().fillAmount >= 1) 
				{
					obj.tag = "NotMove";
					obj.transform.parent = GameObject.Find ("movingObjects").transform;
					iTween.MoveTo (obj,iTween.Hash("position",new Vector3(-14,111,0),"time",0.25,"islocal",true));
					StartCoroutine ("DoneWithToolMoveBack", obj.gameObject);
					FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
					GameObject.Find ("markerImage").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha (0, 2, true);
				}
			}
		} 
		lastTouchPositionKnifeHeart = Input.mousePosition;
	}

	/// <summary>
	/// Zoomed-view cut. Each downward call moves the tool 2.3 units and adds 0.005 fill, so from 0
	/// it takes about 200 calls and about 460 units of travel. Unlike the other two handlers, it
	/// does not reparent the tool before the return tween.
	/// </summary>
	public void knifeDragZoom(GameObject obj)
	{
		if (obj.tag != "NotMove") 
		{
			if (Input.mousePosition.y < lastTouchPositionKnifeZoom.y && GameObject.Find ("knifeZoomCut").GetComponent<UnityEngine.UI.Image>().fillAmount < 1) 
			{
				obj.transform.localPosition = new Vector3 (obj.transform.localPosition.x, (obj.transform.localPosition.y - 2.3f), 0);
				GameObject.Find ("knifeZoomCut").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.005f;
				if (GameObject.Find ("knifeZoomCut").GetComponent<UnityEngine.UI.Image>().fillAmount >= 1) 
				{
					obj.tag = "NotMove";
					iTween.MoveTo (obj,iTween.Hash("position",new Vector3(-14,111,0),"time",0.25,"islocal",true));
					StartCoroutine ("DoneWithToolMoveBack", obj.gameObject);
					FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
				}
			}
		} 
		lastTouchPositionKnifeZoom = Input.mousePosition;
	}

	/// <summary>
	/// Disables the button until EnableClipButtonHeart decides otherwise. It starts the heartbeat
	/// loop only if it is not already playing, and spreads the two clip halves 15 units apart over
	/// 0.2 s. The wound widens by 70 while its width is at most 603. For example, from 0 the widths
	/// go 0, 70, …, 560, 630 and then stop, which is nine growths. The yellow layer grows by 46 up
	/// to 398 only inside that branch, so it stops when the wound does.
	/// </summary>
	public void ClipButtonClickedHeart(GameObject image)
	{
		image.GetComponent<UnityEngine.UI.Button> ().interactable = false;
		if (GameObject.Find ("heartBeat").GetComponent<AudioSource> ().isPlaying == false) 
		{
			GameObject.Find ("heartBeat").GetComponent<AudioSource> ().Play ();
		}
		iTween.MoveTo (GameObject.Find ("movingClip2").gameObject,iTween.Hash("position",new Vector3(GameObject.Find ("movingClip2").transform.localPosition.x + 15, GameObject.Find ("movingClip2").transform.localPosition.y, 0),"time",0.2,"islocal",true));
		iTween.MoveTo (GameObject.Find ("movingClip1").gameObject,iTween.Hash("position",new Vector3(GameObject.Find ("movingClip1").transform.localPosition.x - 15, GameObject.Find ("movingClip1").transform.localPosition.y, 0),"time",0.2,"islocal",true));
		if (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x <= 603) 
		{
			// Only the width changes; the height is written back as the fixed value 789.
			GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x + 70, 789);
			if (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x <= 398) 
			{
				GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x + 46, 544);
			}
		}
		StartCoroutine ("EnableClipButtonHeart", image.gameObject);
	}

	/// <summary>
	/// Runs after the 0.2 s spread tween. While StaticVariables.clipCountHeart is below 8, the
	/// count goes up and the button is re-enabled. Starting from 0, the ninth press takes the other
	/// branch, which hides the arrow hint, locks the button and starts CharacterZoomIn.
	/// </summary>
	IEnumerator EnableClipButtonHeart(GameObject image)
	{
		yield return new WaitForSeconds (0.2f);
		if (StaticVariables.clipCountHeart < 8) 
		{
			StaticVariables.clipCountHeart++;
			print (StaticVariables.clipCountHeart);
			image.GetComponent<UnityEngine.UI.Button> ().interactable = true;
		} 
		else if (StaticVariables.clipCountHeart >= 8) 
		{
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().enabled = false;
			image.GetComponent<UnityEngine.UI.Button> ().interactable = false;
			StartCoroutine ("CharacterZoomIn", GameObject.Find ("character").gameObject);
		}
	}

	/// <summary>
	/// The kidney version spreads the halves by 10 units. The wound grows by 38 while its width is
	/// at most 229 (height 581), and the yellow layer by 33 while at most 198 (height 433). From 0,
	/// the wound goes 0, 38, …, 228, 266, which is seven growths.
	/// </summary>
	public void ClipButtonClickedKidney(GameObject image)
	{
		image.GetComponent<UnityEngine.UI.Button> ().interactable = false;
		iTween.MoveTo (GameObject.Find ("movingClip2").gameObject,iTween.Hash("position",new Vector3(GameObject.Find ("movingClip2").transform.localPosition.x + 10, GameObject.Find ("movingClip2").transform.localPosition.y, 0),"time",0.2,"islocal",true));
		iTween.MoveTo (GameObject.Find ("movingClip1").gameObject,iTween.Hash("position",new Vector3(GameObject.Find ("movingClip1").transform.localPosition.x - 10, GameObject.Find ("movingClip1").transform.localPosition.y, 0),"time",0.2,"islocal",true));
		if (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x <= 229) 
		{
			GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x + 38, 581);
			if (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x <= 198) 
			{
				GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x + 33, 433);
			}
		}
		StartCoroutine ("EnableClipButtonKidney", image.gameObject);
	}

	/// <summary>
	/// While StaticVariables.clipCountKidney is below 5, the count rises and the button is
	/// re-enabled, so from 0 the sixth press finishes. Finishing hides the hint, bursts the
	/// particles and, after 0.5 s, slides the stick tray from x -780 to 19 at y 78. It then aims
	/// the arrow at "shadow".
	/// </summary>
	IEnumerator EnableClipButtonKidney(GameObject image)
	{
		yield return new WaitForSeconds (0.2f);
		if (StaticVariables.clipCountKidney < 5) 
		{
			StaticVariables.clipCountKidney++;
			print (StaticVariables.clipCountKidney);
			image.GetComponent<UnityEngine.UI.Button> ().interactable = true;
		} 
		else if (StaticVariables.clipCountKidney >= 5) 
		{
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().enabled = false;
			image.GetComponent<UnityEngine.UI.Button> ().interactable = false;
			FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("cottonCollider").gameObject);
			yield return new WaitForSeconds (0.5f);
			ToolsMoveIn (trayStickKidney.gameObject, new Vector3 (-780, 78, 0), new Vector3 (19, 78, 0));
			HintPosition (new Vector3 (212, -193, 0), new Vector3 (259, -205, 0), Quaternion.Euler (0, 0, 33.2f), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("shadow").gameObject);
		}
	}

	/// <summary>
	/// Waits 1 s, then enlarges "character" to 1.3 and moves it to (0,-88) to show the wound up
	/// close. After 0.5 s more, the scissor tray slides in and the hints named CircleHintScissor1
	/// to CircleHintScissor4 are shown and set spinning.
	/// </summary>
	IEnumerator CharacterZoomIn(GameObject image)
	{
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find("character").gameObject,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"duration",0.5f));
		iTween.MoveTo (GameObject.Find ("character").gameObject,iTween.Hash("position",new Vector3(0,-88,0),"time",1f,"islocal",true));
		FinishingParticlesStart (GameObject.Find ("FinishToolParticles1").gameObject, GameObject.Find ("injectionCollider").gameObject);
		yield return new WaitForSeconds (0.5f);
		ToolsMoveIn (trayScissor.gameObject, new Vector3 (-780, 95, 0), new Vector3 (26, 95, 0));
		for (int i = 1; i <= 4; i++) 
		{
			GameObject.Find ("CircleHintScissor" + i).GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("CircleHintScissor" + i).GetComponent<TweenRotation>().enabled = true;
		}
	}

	/// <summary>
	/// Advances the level once a tool's job is done. The 0.25 s wait lets the tool's return tween
	/// finish. The tool's name then decides what follows: marker leads to knife, knife to clip, the
	/// shock tool to closing the wound, clip to staple, and the zoomed knife to the clutch. In each
	/// case the used tray slides out to x 717 and CallToolMoveIn brings in the next one.
	/// </summary>
	IEnumerator DoneWithToolMoveBack(GameObject image)
	{
		yield return new WaitForSeconds (0.25f);
		if (image.name == "movingMarker") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			if (StaticVariables.LevelSelect == 2) 
			{
				trayMarker.GetComponent<UnityEngine.UI.Image>().enabled = true;
				ToolsMoveOut (trayMarker.gameObject, trayMarker.transform.localPosition, new Vector3 (717, trayMarker.transform.localPosition.y, 0), 0.5f);
				StartCoroutine ("CallToolMoveIn", trayKnife.gameObject);
			} 
			else if (StaticVariables.LevelSelect == 3) 
			{
				trayMarkerKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
				ToolsMoveOut (trayMarkerKidney.gameObject, trayMarkerKidney.transform.localPosition, new Vector3 (717, trayMarkerKidney.transform.localPosition.y, 0), 0.5f);
				StartCoroutine ("CallToolMoveIn", trayKnifeKidney.gameObject);
			}
			// The circle hint is shown after the marker in both levels.
			GameObject.Find ("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("CircleHint").GetComponent<TweenRotation>().enabled = true;
		} 
		else if (image.name == "movingKnife") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			if (StaticVariables.LevelSelect == 2) 
			{
				trayKnife.GetComponent<UnityEngine.UI.Image>().enabled = true;
				ToolsMoveOut (trayKnife.gameObject, trayKnife.transform.localPosition, new Vector3 (717, trayKnife.transform.localPosition.y, 0), 0.5f);
				StartCoroutine ("CallToolMoveIn", trayClip.gameObject);
				HintPosition (new Vector3 (-51, 163, 0), new Vector3 (-118, 163, 0), Quaternion.Euler (0, 0, 235), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("character").gameObject);
			} 
			else if (StaticVariables.LevelSelect == 3) 
			{
				// In level 3 the "shadow" view is also enlarged to 1.4 and moved to (-147,238)
				// over 1 s before the clip tray arrives.
				iTween.ScaleTo (GameObject.Find ("shadow").gameObject, iTween.Hash ("scale", new Vector3 (1.4f, 1.4f, 1.4f), "duration", 1f));
				iTween.MoveTo (GameObject.Find ("shadow").gameObject, iTween.Hash ("position", new Vector3 (-147, 238, 0), "time", 1f, "islocal", true));
				trayKnifeKidney.GetComponent<UnityEngine.UI.Image> ().enabled = true;
				ToolsMoveOut (trayKnifeKidney.gameObject, trayKnifeKidney.transform.localPosition, new Vector3 (717, trayKnifeKidney.transform.localPosition.y, 0), 0.5f);
				StartCoroutine ("CallToolMoveIn", trayClipKidney.gameObject);
				HintPosition (new Vector3 (43, -114, 0), new Vector3 (-4, -91, 0), Quaternion.Euler (0, 0, 217), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("shadow").gameObject);
			}
		} 
		else if (image.name == "movingShocked") 
		{
			// Reparenting first puts the local target (3,148) in "movingObjects" space. The second
			// 0.25 s wait lets that tween end before the image is hidden.
			image.transform.parent = GameObject.Find ("movingObjects").transform;
			iTween.MoveTo (image.gameObject,iTween.Hash("position",new Vector3(3,148,0),"time",0.25,"islocal",true));
			yield return new WaitForSeconds (0.25f);
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayShocked.GetComponent<UnityEngine.UI.Image>().enabled = true;
			ToolsMoveOut(trayShocked.gameObject, trayShocked.transform.localPosition, new Vector3(717,trayShocked.transform.localPosition.y,0), 0.5f);
			StartCoroutine ("ClipCloseAniamtionHeart", GameObject.Find ("openWound").gameObject);
		} 
		else if (image.name == "movingClip") 
		{
			// The clip returns to its tray spot and its scale goes back to 1, undoing any scaling
			// applied while it was in use.
			iTween.MoveTo (image,iTween.Hash("position",new Vector3(-23,102,0),"time",0.25,"islocal",true));
			iTween.ScaleTo (image.gameObject,iTween.Hash("scale",new Vector3(1,1,1),"duration",0.25f));
			yield return new WaitForSeconds (0.25f);
			image.SetActive (false);
			if (StaticVariables.LevelSelect == 2) 
			{
				trayClip.GetComponent<UnityEngine.UI.Image>().enabled = true;
				ToolsMoveOut(trayClip.gameObject, trayClip.transform.localPosition, new Vector3(717,trayClip.transform.localPosition.y,0), 0.5f);
				StartCoroutine ("CallToolMoveIn", trayStaple.gameObject);
			} 
			else if (StaticVariables.LevelSelect == 3) 
			{
				trayClipKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
				ToolsMoveOut(trayClipKidney.gameObject, trayClipKidney.transform.localPosition, new Vector3(717,trayClipKidney.transform.localPosition.y,0), 0.5f);
				StartCoroutine ("CallToolMoveIn", trayStapleKidney.gameObject);
				GameObject.Find ("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation>().enabled = true;
			}
		} 
		else if (image.name == "movingKnifeZoom") 
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			trayKnifeZoomKidney.GetComponent<UnityEngine.UI.Image>().enabled = true;
			ToolsMoveOut(trayKnifeZoomKidney.gameObject, trayKnifeZoomKidney.transform.localPosition, new Vector3(717,trayKnifeZoomKidney.transform.localPosition.y,0), 0.5f);
			StartCoroutine ("CallToolMoveIn", trayCluchKidney.gameObject);
			// The zoomed view uses its own arrow, "ArrowHintZoom", parented to "knifeZoomCut".
			HintPosition (new Vector3 (-64, -4, 0), new Vector3 (-111, -7, 0), Quaternion.Euler (0, 0, 243f), GameObject.Find ("ArrowHintZoom").gameObject, GameObject.Find ("knifeZoomCut").gameObject);
		}
	}

	/// <summary>
	/// After 1 s, this calls CutCloseHeart every 0.1 s to shrink the wound, while the clip halves
	/// slide to fixed positions over 4 s. It waits 4.5 s, returns "character" to (0,18) at scale 1,
	/// and after 1 s more hands "movingClip" to DoneWithToolMoveBack.
	/// </summary>
	IEnumerator ClipCloseAniamtionHeart(GameObject openCut)
	{
		yield return new WaitForSeconds (1f);
		// At 30 units per tick, a 630-wide wound closes in 21 ticks, about 2.1 s, well inside the
		// 4.5 s wait below.
		InvokeRepeating ("CutCloseHeart", 0.1f, 0.1f);
		iTween.MoveTo (GameObject.Find ("movingClip2").gameObject,iTween.Hash("position",new Vector3(4,-1,0),"time",4,"islocal",true));
		iTween.MoveTo (GameObject.Find ("movingClip1").gameObject,iTween.Hash("position",new Vector3(151,0,0),"time",4,"islocal",true));
		yield return new WaitForSeconds (4.5f);
		iTween.MoveTo (GameObject.Find("character").gameObject,iTween.Hash("position",new Vector3(0,18,0),"time",0.5,"islocal",true));
		iTween.ScaleTo (GameObject.Find("character").gameObject,iTween.Hash("scale",new Vector3(1,1,1),"duration",1f));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("movingClip").transform.parent = GameObject.Find ("movingObjects").transform;
		StartCoroutine ("DoneWithToolMoveBack", GameObject.Find ("movingClip").gameObject);
	}

	/// <summary>
	/// The kidney version runs the same way but with 3 s clip tweens and no character move. It
	/// hands "movingClip" on as soon as the tweens end.
	/// </summary>
	IEnumerator ClipCloseAniamtionKidney(GameObject openCut)
	{
		yield return new WaitForSeconds (1f);
		InvokeRepeating ("CutCloseKidney", 0.1f, 0.1f);
		iTween.MoveTo (GameObject.Find ("movingClip2").gameObject,iTween.Hash("position",new Vector3(2,-8,0),"time",3,"islocal",true));
		iTween.MoveTo (GameObject.Find ("movingClip1").gameObject,iTween.Hash("position",new Vector3(144,-6,0),"time",3,"islocal",true));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("movingClip").transform.parent = GameObject.Find ("movingObjects").transform;
		StartCoroutine ("DoneWithToolMoveBack", GameObject.Find ("movingClip").gameObject);
	}

	/// <summary>
	/// Driven by InvokeRepeating. While the wound's width is above 0, it shrinks by 30, and the
	/// yellow layer by 20 while that is positive, with heights kept fixed. The first tick that
	/// finds the width at or below 0 cancels the repeat.
	/// </summary>
	public void CutCloseHeart()
	{
		if (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x > 0) 
		{
			GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x - 30, 789);
			if (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x > 0) 
			{
				GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x - 20, 544);
			}
		} 
		else 
		{
			CancelInvoke ("CutCloseHeart");
		}
	}

	/// <summary>
	/// Shrinks the wound the same way as CutCloseHeart, but clamps both widths to 0 before
	/// cancelling. For example, a 266-wide wound reaches -4 after nine ticks, and the tenth tick
	/// resets it to 0 and stops.
	/// </summary>
	public void CutCloseKidney()
	{
		if (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x > 0) 
		{
			GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta.x - 30, 581);
			if (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x > 0) 
			{
				GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta.x - 20, 433);
			}
		} 
		else 
		{
			GameObject.Find ("openWound").GetComponent<RectTransform> ().sizeDelta = new Vector2 (0, 581);
			GameObject.Find ("yellowImageHeart").GetComponent<RectTransform> ().sizeDelta = new Vector2 (0, 433);
			CancelInvoke ("CutCloseKidney"); 
		}
	}

	/// <summary>
	/// Waits 0.1 s, then starts sliding in the "ZoomKidney" panel.
	/// </summary>
	IEnumerator FadeBackgroundImages()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine("MoveInZoomKidney", GameObject.Find("ZoomKidney").gameObject);
	}

	/// <summary>
	/// Waits 1 s, then starts the kidney wound-closing sequence.
	/// </summary>
	IEnumerator FadeOutBackgroundImages()
	{
		yield return new WaitForSeconds (1f);
		StartCoroutine ("ClipCloseAniamtionKidney", GameObject.Find ("openWound").gameObject);
	}

	/// <summary>
	/// After 1.5 s, moves the panel in two 0.2 s legs: from its current spot to (-77,-73), then to
	/// (-2,-73). Each leg adds a fresh TweenPosition, waits out its duration and destroys it. Unity
	/// destroys components only at the end of the frame, so the 0.01 s wait lets the old component
	/// go before GetComponent looks up the next one.
	/// </summary>
	IEnumerator MoveInZoomKidney(GameObject image)
	{
		yield return new WaitForSeconds (1.5f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition>().from = image.transform.localPosition;
		image.GetComponent<TweenPosition>().to = new Vector3(-77,-73,0);
		image.GetComponent<TweenPosition>().duration = 0.2f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy(image.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.01f);
		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition>().from = new Vector3(-77,-73,0);
		image.GetComponent<TweenPosition>().to = new Vector3(-2,-73,0);
		image.GetComponent<TweenPosition>().duration = 0.2f;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy(image.GetComponent<TweenPosition>());
		GameObject.Find ("CircleHintZoom").GetComponent<UnityEngine.UI.Image>().enabled = false;
		GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation>().enabled = false;
		// The circle hint is switched off, moved to (1,222) and switched back on, so its spin
		// restarts at the new spot. Then the zoomed knife tray is brought in.
		GameObject.Find ("CircleHintZoom").transform.localPosition = new Vector2 (1, 222);
		GameObject.Find ("CircleHintZoom").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find ("CircleHintZoom").GetComponent<TweenRotation>().enabled = true;
		StartCoroutine ("CallToolMoveIn", GameObject.Find ("trayKnifeZoom").gameObject);
	}

	/// <summary>
	/// After 1 s, level 2 slides the injection tray from x -780 to 70 at y 95 and aims the arrow at
	/// "character". Level 3 slides the level-3 pyodine tray to x 30 at y 48 and aims the arrow at
	/// "shadow".
	/// </summary>
	IEnumerator StartAnimationTrayTools()
	{
		yield return new WaitForSeconds (1);
		if (StaticVariables.LevelSelect == 2) 
		{
			ToolsMoveIn (trayInjection.gameObject, new Vector3 (-780, 95, 0), new Vector3 (70, 95, 0));
			HintPosition (new Vector3 (-78, 182, 0), new Vector3 (-115, 205, 0), Quaternion.Euler (0, 0, -143), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("character").gameObject);
		}
		else if (StaticVariables.LevelSelect == 3)
		{
			ToolsMoveIn (trayPyodineKidney.gameObject, new Vector3 (-780, 48, 0), new Vector3 (30, 48, 0));
			HintPosition (new Vector3 (-23, -89, 0), new Vector3 (-72, -64, 0), Quaternion.Euler (0, 0, -143), GameObject.Find ("ArrowHint").gameObject, GameObject.Find ("shadow").gameObject);
		}
	}

	/// <summary>
	/// The 0.5 s wait matches the 0.5 s delay that ToolsMoveOut gives the outgoing tray, so both
	/// trays start their 0.3 s slides together. Level 2 slides the given tray from wherever it is
	/// now. Level 3 matches the given object's name but always moves the level-3 field from x -780.
	/// A name that matches no branch brings nothing in.
	/// </summary>
	IEnumerator CallToolMoveIn(GameObject image)
	{
		yield return new WaitForSeconds (0.5f);
		print ("LevelSelect :" + StaticVariables.LevelSelect);
		print ("image :" + image.name);
		if (StaticVariables.LevelSelect == 2) 
		{
			if (image.name == "trayPyodine") 
			{
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (53, 70, 0));
			} 
			else if (image.name == "trayKnife")
			{
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (26, 95, 0));
			} 
			else if (image.name == "trayClip") 
			{
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (26, 95, 0));
			} 
			else if (image.name == "traySteple") 
			{
				ToolsMoveIn (image.gameObject, image.transform.localPosition, new Vector3 (11, 40, 0));
				// For the staple, 0.4 s after the slide starts, the circle hint is moved to
				// (10,317) and its image and spin are toggled off and on.
				yield return new WaitForSeconds (0.4f);
				GameObject.Find ("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find ("CircleHint").transform.localPosition = new Vector2 (10, 317);
				GameObject.Find ("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<TweenRotation>().enabled = true;
			}
		} 
		else if (StaticVariables.LevelSelect == 3) 
		{
			if (image.name == "trayKnife") 
			{
				ToolsMoveIn (trayKnifeKidney.gameObject, new Vector3 (-780, 82, 0), new Vector3 (30, 82, 0));
			} 
			else if (image.name == "trayClip") 
			{
				ToolsMoveIn (trayClipKidney.gameObject, new Vector3 (-780, 90, 0), new Vector3 (19, 90, 0));
			} 
			else if (image.name == "trayKnifeZoom") 
			{
				ToolsMoveIn (trayKnifeZoomKidney.gameObject, new Vector3 (-780, 82, 0), new Vector3 (30, 82, 0));
			} 
			else if (image.name == "trayCluchKidney") 
			{
				ToolsMoveIn (trayCluchKidney.gameObject, new Vector3 (-780, 48, 0), new Vector3 (30, 48, 0));
			} 
			else if (image.name == "trayStaple") 
			{
				ToolsMoveIn (trayStapleKidney.gameObject, new Vector3 (-780, 31, 0), new Vector3 (11, 31, 0));
			}
		}
	}

	/// <summary>
	/// Adds a 0.3 s TweenPosition from fromPos to toPos. GetComponent returns the first
	/// TweenPosition on the object, so if one is already present (for example the one ToolsMoveOut
	/// leaves behind), the values go to that one. ToolsPingPongStart removes the tween afterwards.
	/// </summary>
	public void ToolsMoveIn(GameObject gObj, Vector3 fromPos, Vector3 toPos)
	{
		gObj.AddComponent<TweenPosition> ();
		gObj.GetComponent<TweenPosition>().from = fromPos;
		gObj.GetComponent<TweenPosition>().to = toPos;
		gObj.GetComponent<TweenPosition>().duration = 0.3f;
		StartCoroutine ("ToolsPingPongStart", gObj.gameObject);
	}

	/// <summary>
	/// The 0.5 s wait outlasts the 0.3 s slide before the tween is destroyed. The sparkle is then
	/// placed under "bottomTray", 50 units left of the tool's local x, at z -1.5.
	/// </summary>
	IEnumerator ToolsPingPongStart(GameObject gObj)
	{
		yield return new WaitForSeconds (0.5f);
		Destroy (gObj.GetComponent <TweenPosition>());
		ToolsPingPong (new Vector3 (1, 1, 1), new Vector3 (1.1f, 1.1f, 1.1f), gObj.gameObject, GameObject.Find ("bottomTray").gameObject, new Vector3(gObj.transform.localPosition.x - 50, gObj.transform.localPosition.y, -1.5f));
	}

	/// <summary>
	/// Makes a tray tool ready for use. Its color is set to opaque white, and its tag is cleared,
	/// which is what lets BeginDrag accept it, since BeginDrag refuses "NotMove". The sparkle is
	/// moved and played, a sound cue plays, and a new ping-pong TweenScale pulses the tool from
	/// fromScale to toScale every 0.25 s until BeginDrag disables it.
	/// </summary>
	public void ToolsPingPong(Vector3 fromScale,Vector3 toScale,GameObject gObj,GameObject setParent, Vector3 particlePos)
	{
		gObj.GetComponent<UnityEngine.UI.Image>().color = new Color (1, 1, 1, 1);
		gObj.tag = "Untagged";
		SparkParticles.transform.parent = setParent.transform;
		SparkParticles.transform.localPosition = particlePos;
		SparkParticles.GetComponent<ParticleSystem>().Play();
		MSState.audioClipSound (3, 0);
		gObj.AddComponent<TweenScale>();
		gObj.GetComponent<TweenScale>().from = fromScale;
		gObj.GetComponent<TweenScale>().to = toScale;
		gObj.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
		gObj.GetComponent<TweenScale>().duration = 0.25f;
	}

	/// <summary>
	/// Configures an outgoing slide of 0.3 s that starts after delay seconds. Nothing in this class
	/// removes this tween afterwards.
	/// </summary>
	public void ToolsMoveOut(GameObject gObj, Vector3 fromPos, Vector3 toPos, float delay)
	{
		gObj.AddComponent<TweenPosition> ();
		gObj.GetComponent<TweenPosition>().from = fromPos;
		gObj.GetComponent<TweenPosition>().to = toPos;
		gObj.GetComponent<TweenPosition>().duration = 0.3f;
		gObj.GetComponent<TweenPosition>().delay = delay;
	}

	public void FinishingParticlesStart(GameObject particle, GameObject image)
	{
		MSState.audioClipSound (3, 0);
		// The burst uses the target's local x and y at z -829, so the two objects' parents decide
		// where the burst actually appears. It stops 1 s later.
		particle.GetComponent <ParticleSystem> ().transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y, -829);
		particle.GetComponent<ParticleSystem> ().Play ();
		StartCoroutine ("FinishingParticlesStop", particle.gameObject);
	}

	IEnumerator FinishingParticlesStop(GameObject particle)
	{
		yield return new WaitForSeconds (1);
		particle.GetComponent <ParticleSystem> ().Stop ();
	}

	/// <summary>
	/// Moves a hint arrow. It is reparented under parent, rotated, and given a new 0.3 s ping-pong
	/// path between fromPos and toPos. The arrow must already carry a TweenPosition, because this
	/// method only fetches one. Its image and tween are switched off while the path is changed and
	/// then switched back on.
	/// </summary>
	public void HintPosition(Vector3 fromPos, Vector3 toPos, Quaternion rotation, GameObject image, GameObject parent)
	{
		image.transform.parent = parent.transform;
		image.transform.localRotation = rotation;
		image.GetComponent<UnityEngine.UI.Image>().enabled = false;
		image.GetComponent<TweenPosition>().enabled = false;
		image.GetComponent<TweenPosition>().from = fromPos;
		image.GetComponent<TweenPosition>().to = toPos;
		image.GetComponent<UnityEngine.UI.Image>().enabled = true;
		image.GetComponent<TweenPosition>().enabled = true;
		image.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		image.GetComponent<TweenPosition>().duration = 0.3f;
	}
		
}
