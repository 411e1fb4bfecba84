/*
 * Runs a settings menu in which one gear button fans the home, music and rate buttons out and
 * folds them back; it also restores the saved music on/off state and fades out a siren sound.
 * Start reads the "Music" PlayerPrefs flag (0 on, 1 muted) to pick the music button sprite and to
 * play or pause the scene object named BackgroundMusic. Outside SelectionScreenNew, Start also
 * begins a repeating fade on SirunSound. Each settingBtnClick adds fresh tween components and
 * locks the gear, and settigAnimFinish later unlocks it and destroys those tweens. The remaining
 * public methods toggle music, change scene or open the rating link.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingButtonsScript : MonoBehaviour {

    SoundEffectPlay MSState;
    /// <summary>
    /// True while the menu is folded; each gear click flips it and picks which way the tweens run.
    /// </summary>
    bool settingClick = true;
    public GameObject settingBtn;
    public GameObject homeBtn;
    public GameObject musicBtn;
    public GameObject rateBtn;
    public GameObject settingObj;
	public GameObject setting2;
	public GameObject music2;
	public GameObject home2;
    /// <summary>
    /// Hold the tweens added by the latest gear click, so settigAnimFinish destroys exactly those
    /// components.
    /// </summary>
    TweenPosition homeTween, rateTween, musicTween;
    TweenRotation settingRot;
	// Use this for initialization
	void Start () {
        // PlayerPrefs.GetInt returns 0 for a key never saved, so a first launch counts as music
        // on; any value other than 0 or 1 leaves sprite and music as the scene set them.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            musicBtn.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("SettingButton/Sound");
            // Play only when not already playing, since Play on a running source would restart the
            // track.
            if (!GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            }
        }
        else if (PlayerPrefs.GetInt("Music") == 1)
        {
            musicBtn.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("SettingButton/Mute");
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();

        }
        if (Application.loadedLevelName != "SelectionScreenNew")
	{
		InvokeRepeating ("SiranSound",0.1f,0.5f);
	}
		
	}
	void Update(){
		
		}
	/// <summary>
	/// Called every 0.5 s after a 0.1 s start; each call lowers the volume by 0.1, so from 1 it
	/// takes about ten calls, roughly five seconds. Once the volume is no longer above 0, the
	/// repeat is cancelled and the volume pinned to exactly 0.
	/// </summary>
	public void SiranSound(){
		if(GameObject.Find("SirunSound").GetComponent<AudioSource>().volume > 0){
			print("volume : " + GameObject.Find("SirunSound").GetComponent<AudioSource>().volume);
			GameObject.Find("SirunSound").GetComponent<AudioSource>().volume -= 0.1f;

		}else{
			CancelInvoke("SiranSound");
			GameObject.Find("SirunSound").GetComponent<AudioSource>().volume = 0;
		}

	}



    public void canvasUIShow()
    {
        settingObj.SetActive(true);
    }
    
    public void settingBtnClick()
    {       
        // Stays locked until settigAnimFinish runs, so a second click cannot stack another set of
        // tweens on moving buttons.
        settingBtn.GetComponent<Button>().interactable = false;
        if (settingClick)
        {
            settingClick = false;
            settingRot = settingBtn.AddComponent<TweenRotation>();
            settingRot.from = new Vector3(0, 0, 0);
            settingRot.to = new Vector3(0, 0, 359);
            settingRot.duration = 0.21f;
            settingRot.enabled = true;
            // Buttons move through their parents, offset from where they now sit: home by (-2,
            // -87), music by (+62, -63), rate by (+83, +3).
            homeTween=homeBtn.transform.parent.gameObject.AddComponent<TweenPosition>();
            homeTween.from = homeBtn.transform.parent.localPosition;
            homeTween.to = new Vector2(homeBtn.transform.parent.localPosition.x - 2f, homeBtn.transform.parent.localPosition.y - 87f);
            homeTween.duration = 0.2f;
            homeTween.enabled = true;
            musicTween=musicBtn.transform.parent.gameObject.AddComponent<TweenPosition>();
            musicTween.from = musicBtn.transform.parent.localPosition;
            musicTween.to = new Vector2(musicBtn.transform.parent.localPosition.x + 62f, musicBtn.transform.parent.localPosition.y - 63f);
            musicTween.duration = 0.2f;
            musicTween.enabled = true;
            rateTween=rateBtn.transform.parent.gameObject.AddComponent<TweenPosition>();
            rateTween.from = rateBtn.transform.parent.localPosition;
            rateTween.to = new Vector2(rateBtn.transform.parent.localPosition.x + 83f, rateBtn.transform.parent.localPosition.y + 3f);
            rateTween.duration = 0.2f;
            rateTween.enabled = true;
            // Cleanup while opening waits for the 0.21 s rotation, the longest of the tweens.
            settingRot.AddOnFinished(settigAnimFinish);
        }
        else
        {
            settingClick = true;
            settingRot = settingBtn.AddComponent<TweenRotation>();
            settingRot.from = new Vector3(0, 0, 359);
            settingRot.to = new Vector3(0, 0, 0);
            settingRot.duration = 0.21f;
            settingRot.enabled = true;
            homeTween=homeBtn.transform.parent.gameObject.AddComponent<TweenPosition>();
            homeTween.from = homeBtn.transform.parent.localPosition;
            // Closing does not reverse the opening offsets; it sends home to x = -6 at the gear
            // parent's height and stacks music and rate on the gear parent's position.
            homeTween.to = new Vector2(-6, settingBtn.transform.parent.localPosition.y);
            homeTween.duration = 0.2f;
            homeTween.enabled = true;
            musicTween=musicBtn.transform.parent.gameObject.AddComponent<TweenPosition>();
            musicTween.from = musicBtn.transform.parent.localPosition;
            musicTween.to = settingBtn.transform.parent.localPosition;
            musicTween.duration = 0.2f;
            musicTween.enabled = true;
            rateTween=rateBtn.transform.parent.gameObject.AddComponent<TweenPosition>();
            rateTween.from = rateBtn.transform.parent.localPosition;
            rateTween.to = settingBtn.transform.parent.localPosition;
            rateTween.duration = 0.2f;
            rateTween.enabled = true;
            // Closing uses a timer instead of a finish callback; 0.23 s is just past the 0.21 s
            // rotation.
            Invoke("settigAnimFinish", 0.23f);
        }
    }

    /// <summary>
    /// Runs once per click, from the rotation callback or the timer; it unlocks the gear and
    /// removes that click's tweens so the next click starts from new ones.
    /// </summary>
    public void settigAnimFinish()
    {
        settingBtn.GetComponent<Button>().interactable = true;

        Destroy(settingRot);

        Destroy(homeTween);
        Destroy(musicTween);
        Destroy(rateTween);
    }

    /// <summary>
    /// Sets the sprite on the image passed in, not on musicBtn; any stored value other than 0
    /// counts as muted and switches back to 0.
    /// </summary>
    public void musicButton(RectTransform image)
    {
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("SettingButton/Mute");
            PlayerPrefs.SetInt("Music", 1);
        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("SettingButton/Sound");
            PlayerPrefs.SetInt("Music", 0);
            
        }
    }
    public void HomeButtonClick()
    {
        Application.LoadLevel("SplashScreenNew");
		StaticVariables.ResetVariables ();

    }
    public void HomeButtonClick2()
    {
        // Swaps in the main menu clip and starts it before loading the selection screen, without
        // reading the Music flag.
        GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().clip = Resources.Load("mainmenu_music") as AudioClip;
        GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
        Application.LoadLevel("SelectionScreenNew");
        StaticVariables.ResetVariables();

    }

    public void RateButtonClick()
    {
        Application.OpenURL(MyConstants.RATE_APP_URL);
    }
}
