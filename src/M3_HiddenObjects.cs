/*
 * Runs one pop-up target. AppearObject raises it from below, holds it for a random time and then
 * starts DisAppearAnimationE, which drops it away and destroys it. A tap through ObjectPointerDown
 * changes the manager's score according to the tag, then TargetHitE pulses the object and destroys
 * it. The two paths share canDisappear, so only one of them removes the object. Start must run
 * before any tap, because a tap uses the manager it caches.
 */
using UnityEngine;
using System.Collections;

public class M3_HiddenObjects : MonoBehaviour {
	public GameObject gameManager;
	MiniGame3Manager _miniGame3Manager;
	/// <summary>
	/// Seconds for the rise to local y 35 and for the fall to local y -180.
	/// </summary>
	float animTime = 0.3f;
	bool canDisappear = true;
	// Use this for initialization
	void Start () {
		_miniGame3Manager = gameManager.GetComponent<MiniGame3Manager> ();
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.A)) 
		{
		}

		if (Input.GetKeyDown (KeyCode.S)) 
		{
		}
	}

	public void AppearObject()
	{
		StartCoroutine(AppearAnimationE());
	}

	public void ObjectPointerDown()
	{
		// The first tap clears this flag, so later taps are ignored. A tag other than the two
		// below still plays the pulse but leaves the score unchanged.
		if(canDisappear)
		{
					if (gameObject.tag == "Mini3_Target") {
						_miniGame3Manager.IncreaseScore ();
					} else if (gameObject.tag == "Mini3_NotTarget") {
						_miniGame3Manager.DecreaseScore ();
					}
				StartCoroutine (TargetHitE ());
		}
	}

	IEnumerator TargetHitE()
	{
		// Runs synchronously up to the first yield, so repeat taps are blocked at once. A
		// DisAppearAnimationE that is already running is stopped, leaving this coroutine to
		// remove the object.
		canDisappear = false;
		StopCoroutine ("DisAppearAnimationE");
		iTween.Stop (gameObject, "move");
		// Snaps the object back to its rest position, so the pulse plays in place even if the tap
		// came mid-move.
		transform.localPosition = Vector3.zero;
		yield return new WaitForSeconds (0.05f);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 1.3f), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 1.3f), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		Destroy (gameObject);
	}

	IEnumerator AppearAnimationE()
	{
		transform.localPosition = new Vector3 (0, -160, 0);
		transform.localScale = Vector3.one;
		// Integer Random.Range excludes the upper bound, so ran is 1 to 4. These map to holds of
		// 0.8, 1.0, 1.3 and 0.2 seconds.
		int ran = Random.Range(1,5);
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0, 35, 0), "time", animTime, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (animTime);
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0, 0, 0), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		if(ran == 1)
			yield return new WaitForSeconds (0.8f);
		else if(ran == 2)
			yield return new WaitForSeconds (1.0f);
		else if(ran == 3)
			yield return new WaitForSeconds (1.3f);
		else if(ran == 4)
			yield return new WaitForSeconds (0.2f);
		// It is started by name so that TargetHitE's StopCoroutine by name can halt it.
		StartCoroutine ("DisAppearAnimationE");
	}

	IEnumerator DisAppearAnimationE()
	{
		// After a tap during the rise, this still starts later but does nothing, because the flag
		// is already false.
		if (canDisappear) 
		{
			iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0, 35, 0), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.08f);
			iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0, -180, 0), "time", animTime, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (animTime);
			if(canDisappear)
				Destroy (gameObject);
		}
	}
}
