/*
 * Shows the story popup for the selected level and leads into that level's gameplay scene. Start
 * plays the fade object's animation. It loads the two story sprites named by
 * StaticVariables.LevelSelect from Resources, and after one second it scales the popup from 0 to
 * 1.1 over 0.2 s, then down to 1 over 0.1 s. Closing reverses the scale, removes the background
 * music object and replays the fade, and ChangeScene loads the GamePlay scene for the level.
 */
using UnityEngine;
using System.Collections;

public class StoryScript : MonoBehaviour
{
	public GameObject Popup;
	public GameObject FadeObject;
	// Use this for initialization
	void Start ()
	{
		FadeObject.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
		StartCoroutine ("PopupAnimation", Popup.gameObject);
		// With LevelSelect 5 the path is "Story_popup/Stories/5"; Resources.Load returns null if
		// no sprite exists there.
		GameObject.Find ("descript").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Story_popup/Stories/" + StaticVariables.LevelSelect);
		GameObject.Find ("textDec").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Story_popup/story/" + StaticVariables.LevelSelect);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator PopupAnimation (GameObject image)
	{
		yield return new WaitForSeconds (1f);
		// Each following GetComponent call finds the TweenScale added here only if the image
		// carries no other TweenScale. This is why every tween is destroyed and followed by a
		// short wait before the next is added.
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (0, 0, 0);
		image.GetComponent<TweenScale> ().to = new Vector3 (1.1f, 1.1f, 1.1f);
		image.GetComponent<TweenScale> ().duration = 0.2f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return new WaitForSeconds (0.01f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (1.1f, 1.1f, 1.1f);
		image.GetComponent<TweenScale> ().to = new Vector3 (1f, 1f, 1f);
		image.GetComponent<TweenScale> ().duration = 0.1f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return new WaitForSeconds (0.01f);       
	}

	public void CrossStoryPopupClickedStart (GameObject image)
	{
		StartCoroutine ("CrossStoryPopupClicked", image.gameObject);    
	}

	IEnumerator CrossStoryPopupClicked (GameObject image)
	{
		// Half-second delay before the popup starts to close.
		yield return new WaitForSeconds (0.5f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (1f, 1f, 1f);
		image.GetComponent<TweenScale> ().to = new Vector3 (1.1f, 1.1f, 1.1f);
		image.GetComponent<TweenScale> ().duration = 0.1f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return new WaitForSeconds (0.01f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (1.1f, 1.1f, 1.1f);
		// Shrinks to zero over 0.2 s after a 0.1 s swell to 1.1, so the popup disappears.
		image.GetComponent<TweenScale> ().to = new Vector3 (0f, 0f, 0f);
		image.GetComponent<TweenScale> ().duration = 0.2f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenScale> ());
		// The music object is removed before the fade starts, so the music does not carry on
		// during the transition.
		Destroy (GameObject.Find ("BackgroundMusic"));
		LoadScene ();
	}


	public void LoadScene ()
	{
		// The fade object is reactivated first, because the animation call needs it active.
		FadeObject.SetActive (true);
		FadeObject.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
	}

	public void ChangeScene ()
	{
		Application.LoadLevel ("GamePlay" + StaticVariables.LevelSelect);
	}
}
