/*
 * Runs a variant of the fan-out settings menu that tweens the home, music and rate buttons
 * themselves instead of their parents, with no gear rotation. Start loads the music on and off
 * sprites from Resources paths set in the inspector and caches the music button's Image.
 * MusicBtnClick uses these to flip the "Music" PlayerPrefs flag and pause or play BackgroundMusic.
 * Each settingBtnClick adds one TweenPosition per button and disables the gear until
 * settigAnimFinish unlocks it and destroys those tweens.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingButtonsScript2 : MonoBehaviour {

    

   
    bool settingClick = true;
    public GameObject settingBtn;
    public GameObject homeBtn;
    public GameObject musicBtn;
    public GameObject rateBtn;

    Image imgMusicBtn;

    Sprite musicOnSprite;
    Sprite musicOffSprite;

    /// <summary>
    /// Resources.Load returns null for a path that matches no asset, which would leave the button
    /// without a sprite once toggled.
    /// </summary>
    public string musicOnLocation;
    public string musicOffLocation;

	
	// Use this for initialization
	void Start () {
        musicOnSprite = Resources.Load<Sprite>(musicOnLocation);
        musicOffSprite = Resources.Load<Sprite>(musicOffLocation);

        Debug.Log(musicOnSprite);

        imgMusicBtn = musicBtn.GetComponent<Image>();
        imgMusicBtn = musicBtn.GetComponent<Image>();

		
	}

	// Update is called once per frame
	void Update () {
		
	}

    public void settingBtnClick()
    {
        settingBtn.GetComponent<Button>().interactable = false;
        if (settingClick)
        {
            settingClick = false;
            // The GetComponent calls rely on each button holding just this one TweenPosition,
            // which the gear lock and settigAnimFinish keep true. Opening offsets are home (0,
            // -125), music (+90, -92) and rate (+123, 0).
            homeBtn.AddComponent<TweenPosition>();
            homeBtn.GetComponent<TweenPosition>().from = homeBtn.transform.localPosition;
            homeBtn.GetComponent<TweenPosition>().to = new Vector2(homeBtn.transform.localPosition.x, homeBtn.transform.localPosition.y - 125f);
            homeBtn.GetComponent<TweenPosition>().duration = 0.2f;
            homeBtn.GetComponent<TweenPosition>().enabled = true;
            musicBtn.AddComponent<TweenPosition>();
            musicBtn.GetComponent<TweenPosition>().from = musicBtn.transform.localPosition;
            musicBtn.GetComponent<TweenPosition>().to = new Vector2(musicBtn.transform.localPosition.x + 90f, musicBtn.transform.localPosition.y - 92f);
            musicBtn.GetComponent<TweenPosition>().duration = 0.2f;
            musicBtn.GetComponent<TweenPosition>().enabled = true;
            rateBtn.AddComponent<TweenPosition>();
            rateBtn.GetComponent<TweenPosition>().from = rateBtn.transform.localPosition;
            rateBtn.GetComponent<TweenPosition>().to = new Vector2(rateBtn.transform.localPosition.x + 123f, rateBtn.transform.localPosition.y);
            rateBtn.GetComponent<TweenPosition>().duration = 0.2f;
            rateBtn.GetComponent<TweenPosition>().enabled = true;
            // Opening ends on the rate tween's callback; all three tweens last 0.2 s.
            rateBtn.GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
        }
        else
        {
            settingClick = true;
            homeBtn.AddComponent<TweenPosition>();
            homeBtn.GetComponent<TweenPosition>().from = homeBtn.transform.localPosition;
            // Closing sends home to x = -6 at the gear's height and puts music and rate on the
            // gear's position.
            homeBtn.GetComponent<TweenPosition>().to = new Vector2(-6,settingBtn.transform.localPosition.y);
            homeBtn.GetComponent<TweenPosition>().duration = 0.2f;
            homeBtn.GetComponent<TweenPosition>().enabled = true;
            musicBtn.AddComponent<TweenPosition>();
            musicBtn.GetComponent<TweenPosition>().from = musicBtn.transform.localPosition;
            musicBtn.GetComponent<TweenPosition>().to = settingBtn.transform.localPosition;
            musicBtn.GetComponent<TweenPosition>().duration = 0.2f;
            musicBtn.GetComponent<TweenPosition>().enabled = true;
            rateBtn.AddComponent<TweenPosition>();
            rateBtn.GetComponent<TweenPosition>().from = rateBtn.transform.localPosition;
            rateBtn.GetComponent<TweenPosition>().to = settingBtn.transform.localPosition;
            rateBtn.GetComponent<TweenPosition>().duration = 0.2f;
            rateBtn.GetComponent<TweenPosition>().enabled = true;
            // 0.23 s leaves a small margin after the 0.2 s tweens.
            Invoke("settigAnimFinish", 0.23f);
        }
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, after which a new click can add fresh tweens.
    /// </summary>
    public void settigAnimFinish()
    {
        settingBtn.GetComponent<Button>().interactable = true;
        
        Destroy(homeBtn.GetComponent<TweenPosition>());
        Destroy(musicBtn.GetComponent<TweenPosition>());
        Destroy(rateBtn.GetComponent<TweenPosition>());
    }

    /// <summary>
    /// Loads whatever scene name the caller supplies; unlike the other settings script it does not
    /// reset static values.
    /// </summary>
    public void HomeButtonClick(string scene)
    {
        Application.LoadLevel(scene);
    }

    public void MusicBtnClick()
    {
        // 0 means music on, and a missing key also reads as 0.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            imgMusicBtn.sprite = musicOffSprite;
            PlayerPrefs.SetInt("Music", 1);
        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            imgMusicBtn.sprite = musicOnSprite;
            PlayerPrefs.SetInt("Music", 0);
        }
    }

   
}
