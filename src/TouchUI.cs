/*
 * Runs a tap-driven settings menu. OnMouseDown picks an action from the tapped object's name. A
 * setting tap either fans the home, music and rate buttons out from the setting button or pulls
 * them back under it, using tween components added at runtime. clickEnable blocks further setting
 * taps until settigAnimFinish reopens them and removes the tweens, and settingClick2 records
 * whether the menu is open. Every handler plays a click through MSState, so Start must run first.
 */
using UnityEngine;
using System.Collections;

public class TouchUI : MonoBehaviour
{
	public GameObject setting2;
	public GameObject music2;
	public GameObject home2;

	/// <summary>
	/// Looked up in Start, so the scene needs an object named SoundEffects with a SoundEffectPlay
	/// component.
	/// </summary>
	SoundEffectPlay MSState;
	/// <summary>
	/// True while the menu is closed, so the next setting tap opens it.
	/// </summary>
	bool settingClick2 = true;

	public GameObject settingBtn;
	public GameObject homeBtn;
	public GameObject musicBtn;
	public GameObject rateBtn;

	TweenPosition homeTween;
	TweenPosition rateTween;
	TweenPosition musicTween;
	TweenRotation settingRot;


    /// <summary>
    /// Set to false when a setting animation starts and back to true by settigAnimFinish; taps in
    /// between still play the click sound.
    /// </summary>
    private bool clickEnable = true;

	// Use this for initialization
	void Start()
	{
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
	}
	
	// Update is called once per frame
	void Update()
	{	
		
	}

	void OnMouseDown()
	{
		print(gameObject.name);
		// The same script sits on each button: the object name selects the action, and a NotMove
		// tag turns the button off.
		if(transform.gameObject.name == "SettingButton" && transform.gameObject.tag != "NotMove") {			
			settingBtnClick2();				
		}
		else if(transform.gameObject.name == "HomeButton" && transform.gameObject.tag != "NotMove") {			
			HomeButtonClick2();
		}
		else if(transform.gameObject.name == "MusicButton" && transform.gameObject.tag != "NotMove") {
			musicButton2();
		}
		else if(transform.gameObject.name == "RateButton" && transform.gameObject.tag != "NotMove") {
			rateButton();
		}
	}
	
	/*   setting button	*/
	public void settingBtnClick2()
	{
		print("click setting");

		MSState.audioClipSound (0,0);

        if (clickEnable) {
            clickEnable = false;

            if (settingClick2) {
                settingClick2 = false;

                // A new component is added on every tap; settigAnimFinish destroys it afterwards
                // so tweens do not pile up on the buttons.
                settingRot = settingBtn.AddComponent<TweenRotation> ();
                settingRot.from = new Vector3 (0, 0, 0);
                settingRot.to = new Vector3 (0, 0, 359);
                settingRot.duration = 0.21f;
                settingRot.enabled = true;


                homeTween = homeBtn.transform.parent.gameObject.AddComponent<TweenPosition> ();
                homeTween.from = homeBtn.transform.parent.localPosition;
                // Targets are offsets from the parent's current position, e.g. a home parent at
                // (0, 0) moves to (-0.03, -0.77); the Vector2 becomes a Vector3 with z 0.
                homeTween.to = new Vector2 (homeBtn.transform.parent.localPosition.x - 0.03f, homeBtn.transform.parent.localPosition.y - 0.77f);
                homeTween.duration = 0.2f;
                homeTween.enabled = true;

                musicTween = musicBtn.transform.parent.gameObject.AddComponent<TweenPosition> ();
                musicTween.from = musicBtn.transform.parent.localPosition;
                musicTween.to = new Vector2 (musicBtn.transform.parent.localPosition.x + 0.54f, musicBtn.transform.parent.localPosition.y - 0.52f);
                musicTween.duration = 0.2f;
                musicTween.enabled = true;

                rateTween = rateBtn.transform.parent.gameObject.AddComponent<TweenPosition> ();
                rateTween.from = rateBtn.transform.parent.localPosition;
                rateTween.to = new Vector2 (rateBtn.transform.parent.localPosition.x + 0.77f, rateBtn.transform.parent.localPosition.y + 0.04f);
                rateTween.duration = 0.2f;
                rateTween.enabled = true;
                // The callback is hooked to the 0.21 s rotation, which outlasts the 0.2 s position
                // tweens.
                settingRot.AddOnFinished (settigAnimFinish);
            } else {
                // Closing branch, which reverses the rotation and gathers the buttons back.
                settingClick2 = true;

                settingRot = settingBtn.AddComponent<TweenRotation> ();
                settingRot.from = new Vector3 (0, 0, 359);
                settingRot.to = new Vector3 (0, 0, 0);
                settingRot.duration = 0.21f;
                settingRot.enabled = true;


                homeTween = homeBtn.transform.parent.gameObject.AddComponent<TweenPosition> ();
                homeTween.from = homeBtn.transform.parent.localPosition;
                // Home returns to x 0 at the setting button's height, while music and rate go
                // exactly to the setting button's position, stacking beneath it.
                homeTween.to = new Vector2 (0, settingBtn.transform.parent.localPosition.y);
                homeTween.duration = 0.2f;
                homeTween.enabled = true;

                musicTween = musicBtn.transform.parent.gameObject.AddComponent<TweenPosition> ();
                musicTween.from = musicBtn.transform.parent.localPosition;
                musicTween.to = settingBtn.transform.parent.localPosition;
                musicTween.duration = 0.2f;
                musicTween.enabled = true;

                rateTween = rateBtn.transform.parent.gameObject.AddComponent<TweenPosition> ();
                rateTween.from = rateBtn.transform.parent.localPosition;
                rateTween.to = settingBtn.transform.parent.localPosition;
                rateTween.duration = 0.2f;
                rateTween.enabled = true;
                // Here the finish is timed with Invoke at 0.23 s, just past the 0.21 s rotation,
                // rather than with a finished callback.
                Invoke ("settigAnimFinish", 0.23f);
            }
        }
            

		}

	/// <summary>
	/// Reopens setting taps and removes the four tweens created by the latest animation.
	/// </summary>
	public void settigAnimFinish(){
        clickEnable = true;
        Destroy (settingRot);
		Destroy (homeTween);
		Destroy (musicTween);
		Destroy (rateTween);
	}
    /// <summary>
    /// Timed alternative that only reopens taps after half a second and leaves the tweens in place.
    /// </summary>
    IEnumerator settigAnimFinish2(){
        yield return new WaitForSeconds(0.5f);
        clickEnable = true;
    }



	public void musicButton2()
	{
		MSState.audioClipSound (0,0);
		// A Music value of 0, also returned when the key is unset, means music is playing, so this
		// tap mutes it and stores 1.
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
			musicBtn.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("SettingButton/Mute");
			PlayerPrefs.SetInt("Music",1);
		}
		else
		{
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
			musicBtn.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("SettingButton/Sound");
			PlayerPrefs.SetInt("Music",0);
		}
	}
	public void HomeButtonClick2()
	{
		MSState.audioClipSound (0,0);
		// Swaps the background track to the main menu clip and restarts it before the scene
		// changes.
		GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().clip = Resources.Load("mainmenu_music") as AudioClip;
		GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
        	Application.LoadLevel("SelectionScreenNew");
	}
		

	public void rateButton()
	{
		MSState.audioClipSound (0,0);
		// Opens the store link held in MyConstants.RATE_APP_URL.
		Application.OpenURL(MyConstants.RATE_APP_URL);
	}				
}
