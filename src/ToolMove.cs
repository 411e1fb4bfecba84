/*
 * Lets the player drag a tool sprite with the mouse and sends it back on release, with per-tool
 * behaviour chosen by the object's name. Pressing stops the spark particles and any running iTween
 * on the tool. It then starts effects such as the shower particles and sound, or the trimmer
 * sound. Dragging puts the tool under the mouse. Releasing stops or restarts effects and tweens
 * the tool over 0.25 s to a fixed local position, or, for the comb, to the spot saved in Start.
 * Objects tagged NotMove are never dragged and take none of the per-tool branches, though pressing
 * one still stops the sparks and its tween.
 */
using UnityEngine;

public class ToolMove : MonoBehaviour
{
	public ParticleSystem par;
	public Sprite CombSpr;
	public Sprite CombTray;
	Vector3 trayPosition;

	// Use this for initialization
	void Start ()
	{
		// Saved spot used only as the comb's return point.
		trayPosition = transform.localPosition;
	}
	
	void OnMouseDown ()
	{   
		GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Stop ();
		// Stopping the return tween lets a tool be grabbed again mid-flight without the tween
		// pulling it away.
		iTween.Stop (transform.gameObject);

		// MaskBrushMove gets only the shared steps above on press.
		if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "MaskBrushMove") {


		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "CombMove") {
			transform.GetComponent<SpriteRenderer> ().sprite = CombSpr;
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "ShowerMove") {
			// A higher sorting order puts the shower particles in front of renderers with a lower
			// order.
			par.GetComponent<Renderer> ().sortingOrder = 14;
			par.Play ();
			// The isPlaying check keeps repeated presses from restarting the sound from its
			// beginning.
			if (!GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Play ();
			}
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "TrimmerMove") {
			if (!GameObject.Find ("TrimmerSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("TrimmerSound").GetComponent<AudioSource> ().Play ();
			}
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "TrimmerMove2") {
			if (!GameObject.Find ("TrimmerSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("TrimmerSound").GetComponent<AudioSource> ().Play ();
			}
		}

	}

	void OnMouseDrag ()
	{
		if (transform.gameObject.tag != "NotMove") {
			// 10 is the distance from the main camera at which the mouse's screen point is turned
			// into a world point.
			transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
		}
	}

	void OnMouseUp ()
	{

		if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "MaskBrushMove") {
			// The mask brushes restart the sparks on release and return to fixed local spots.
			GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (0f, -2.55f, 0f), "time", 0.25, "islocal", true));
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "MaskBrushMove2") {
			GameObject.Find ("SparkParticles").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (0f, -3.1f, 0f), "time", 0.25, "islocal", true));
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "CombMove") {
			// The comb swaps back to its tray sprite before it returns to the spot saved in Start.
			transform.GetComponent<SpriteRenderer> ().sprite = CombTray;
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", trayPosition, "time", 0.25, "islocal", true));
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "LipStickMove") {
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (-2.15f, -3.1f, 0f), "time", 0.25, "islocal", true));
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "BlushOnMove") {
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (1.12f, -3.1f, 0f), "time", 0.25, "islocal", true));
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "TrimmerMove") {	
			// The trimmer sound stops on release even if it was started by the other trimmer.
			GameObject.Find ("TrimmerSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (0.25f, -2.98f, 0f), "time", 0.25, "islocal", true));
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "TrimmerMove2") {	
			GameObject.Find ("TrimmerSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (0.25f, -2.98f, 0f), "time", 0.25, "islocal", true));
	
		} else if (transform.gameObject.tag != "NotMove" && transform.gameObject.name == "ShowerMove") {
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (2.1f, -2.68f, 0f), "time", 0.25, "islocal", true));
			// Releasing the shower stops both its sound and its particles.
			GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Stop ();
			par.Stop ();
		} 

	}	

	// Update is called once per frame
	void Update ()
	{
		
	}
	
}
