/*
 * Drives the level-unlock popups with coroutine-based scale tweens. Each animation adds a
 * TweenScale to the popup, tweens it from its current scale to a target, waits out the duration,
 * destroys it, then repeats with a second target. Opening overshoots to 1.2 and settles at 1,
 * while closing shrinks to 0. The public ...Start handlers disable the tapped button and start a
 * close coroutine by name on a popup found by name; that coroutine re-enables the button by name
 * when it ends. Closing the hearts popup chains straight into opening InappPopup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PopupScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Spends the selected level's coin price and marks the level unlocked. No balance check is
	/// made here; CheckHeartsPopup only enables the unlock button when TotalCoins covers the price.
	/// LevelSelect is 1-based and must be at least 1. For example, with LevelSelect 3 and a price
	/// of 40 at NoOfCoinsForEachLevel[2], a balance of 100 becomes 60, and GAMEPLAY_3 is stored as
	/// true.
	/// </summary>
	public void CheckHeartsUnlockButtonClicked(GameObject image)
	{
		// Disabled first so a repeated tap cannot spend coins twice; this method never turns it
		// back on.
		image.GetComponent<Button>().interactable = false;

		PlayerPrefs.SetInt ("TotalCoins" ,PlayerPrefs.GetInt ("TotalCoins") - StaticVariables.NoOfCoinsForEachLevel[StaticVariables.LevelSelect-1]);
		// Runs LoadSceneSelection on the components of the object named GameObject; the unlock
		// flags below are still written in this same call.
		GameObject.Find ("GameObject").SendMessage ("LoadSceneSelection");
		StaticVariables.LevelUnlockedPreviously [StaticVariables.LevelSelect - 1] = 1;
		PlayerPrefsX.SetIntArray ("LevelUnlockedPrev", StaticVariables.LevelUnlockedPreviously);
		MyUtils.SetBool ("GAMEPLAY_" + StaticVariables.LevelSelect, true);


	}
	/// <summary>
	/// The passed object is only the tapped button; the popup to close is found by the name
	/// CheckHeartPopup.
	/// </summary>
	public void CheckHeartsCrossButtonClickedStart(GameObject image)
	{
		image.GetComponent<Button>().interactable = false;
		StartCoroutine ("CheckHeartsCrossButtonClicked", GameObject.Find ("CheckHeartPopup").gameObject);
	}
	
	/// <summary>
	/// Closes the hearts popup: after 0.1 s it swells to 1.2 over 0.2 s, then shrinks to 0 over 0.1
	/// s, about 0.41 s in all.
	/// </summary>
	IEnumerator CheckHeartsCrossButtonClicked(GameObject image)
	{
		yield return new WaitForSeconds (0.1f);	
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		// Destroy takes effect at the end of the frame, and the short wait after it lets that
		// happen, so the GetComponent calls of the next tween reach the newly added component.
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(0f, 0f, 0f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());

		// Found by name because the coroutine only holds the popup; this undoes the disable done
		// in CheckHeartsCrossButtonClickedStart.
		GameObject.Find ("checkHeartCrossButton").GetComponent<Button>().interactable = true;

		// TransBg is left on, so the backdrop stays behind the in-app popup that opens next.
		StartCoroutine ("InappPopupAnimation", GameObject.Find ("InappPopup").gameObject);


	}

	IEnumerator InappPopupAnimation(GameObject image)
	{
		yield return new WaitForSeconds (0.1f);	
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1f, 1f, 1f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());




	}

	public void InAppCrossButtonClickedStart(GameObject image)
	{
		image.GetComponent<Button>().interactable = false;
		StartCoroutine ("InAppCrossButtonClicked", GameObject.Find ("InappPopup").gameObject);
	}
	
	/// <summary>
	/// Only after the shrink to 0 are the backdrop hidden and the cross button made tappable again.
	/// </summary>
	IEnumerator InAppCrossButtonClicked(GameObject image)
	{
		yield return new WaitForSeconds (0.1f);	
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(0f, 0f, 0f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());

		GameObject.Find ("TransBg").GetComponent<Image>().enabled = false;

		GameObject.Find ("inAppCrossButton").GetComponent<Button>().interactable = true;
	}

	public void PreviouseCrossButtonClickedStart(GameObject image)
	{
		image.GetComponent<Button>().interactable = false;
		StartCoroutine ("PreviouseCrossButtonClicked", GameObject.Find ("PreviousePopup").gameObject);
	}
	
	/// <summary>
	/// Unlike the other close animations, the first step targets 1 rather than 1.2, so the popup
	/// does not overshoot before shrinking.
	/// </summary>
	IEnumerator PreviouseCrossButtonClicked(GameObject image)
	{
		yield return new WaitForSeconds (0.1f);	
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1f, 1f, 1f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(0f, 0f, 0f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		GameObject.Find ("TransBg").GetComponent<Image>().enabled = false;
		
		GameObject.Find ("previousePopupCrossButton").GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Opens the hearts popup after 0.5 s, setting the unlock button from the coin balance before
	/// the tween starts. With a price of 40, a balance of 40 or more loads unlock_button and
	/// enables it, while 39 or less loads unlock_button_disable and disables it.
	/// </summary>
	IEnumerator CheckHeartsPopup(GameObject image)
	{
		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("TransBg").GetComponent<Image>().enabled = true;

		if (PlayerPrefs.GetInt ("TotalCoins") >= StaticVariables.NoOfCoinsForEachLevel[StaticVariables.LevelSelect-1]) {				
			GameObject.Find ("unlockButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Popups/Hearts/unlock_button");
			GameObject.Find ("unlockButton").GetComponent<Button> ().interactable = true;		
		}
		else {
			GameObject.Find ("unlockButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("Popups/Hearts/unlock_button_disable");
			GameObject.Find ("unlockButton").GetComponent<Button> ().interactable = false;

		}

		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale>().duration = 0.2f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.2f);
		
		Destroy (image.GetComponent<TweenScale> ());
		
		yield return new WaitForSeconds (0.01f);
		
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from = image.transform.localScale;			
		image.GetComponent<TweenScale>().to = new Vector3(1f, 1f, 1f);
		image.GetComponent<TweenScale>().duration = 0.1f;
		image.GetComponent<TweenScale>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		Destroy (image.GetComponent<TweenScale> ());


	}

}
