/*
 * Runs the level selection screen: it shows unlocked levels and mini games at full color, records
 * the chosen level or scene, plays a click sound with an interstitial ad, and loads the scene
 * after a fade. Unlock flags are read once in Start and applied by CheckEnable then and again
 * after 2 s. Choosing is split over calls: SelectLevel stores a scene name, and CanLoad later
 * loads it only when the named flag is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SelectionScript : MonoBehaviour {
	private SoundEffectPlay MSState;
	string scene;
	bool isMoving;
	Fade _fade;
	int selectedLevel;
	int setInt;
	bool gameplay2, gameplay3, gameplay4, gameplay5, gameplay6, mini1, mini2, mini3, mini4, mini5;
	public UnityEngine.UI.Image mini1Btn, level2Btn, mini2Btn, level3Btn, mini3Btn, level4Btn, mini4Btn, level5Btn, mini5Btn, level6Btn;
	private AdsController _adsController;

	// Use this for initialization
	void Start () 
	{
		FlurryAnalyticsCheck.StartFlurry ("HalloweenERSelectionScreen");

		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
		_fade = FindObjectOfType<Fade>();




		// Written as 1 on every visit, so the read below always yields 1; SetIntValue later
		// changes the stored value but not this field.
		MyUtils.SetInt (MyConstants.SELECTED_LEVEL, 1);
		selectedLevel = MyUtils.GetInt (MyConstants.SELECTED_LEVEL);

		gameplay2 = MyUtils.GetBool (MyConstants.GAMEPLAY_2);
		gameplay3 = MyUtils.GetBool (MyConstants.GAMEPLAY_3);
		gameplay4 = MyUtils.GetBool (MyConstants.GAMEPLAY_4);
		gameplay5 = MyUtils.GetBool (MyConstants.GAMEPLAY_5);
		gameplay6 = MyUtils.GetBool (MyConstants.GAMEPLAY_6);



		mini1 = MyUtils.GetBool (MyConstants.MINI_GAME_1);
		mini2 = MyUtils.GetBool (MyConstants.MINI_GAME_2);
		mini3 = MyUtils.GetBool (MyConstants.MINI_GAME_3);
		mini4 = MyUtils.GetBool (MyConstants.MINI_GAME_4);
		mini5 = MyUtils.GetBool (MyConstants.MINI_GAME_5);

		// The flags are not read again, so the pass after 2 s repaints with the same values as the
		// call just below.
		Invoke ("CheckEnable", 2f);

		CheckEnable ();
		_adsController = FindObjectOfType<AdsController>();
	}

	/// <summary>
	/// Only brightens buttons: one whose flag is set becomes opaque white, and one whose flag is
	/// false keeps its current color.
	/// </summary>
	void CheckEnable()
	{
		if(mini1)
		{
			mini1Btn.color = new Color(1f, 1f, 1f, 1f);
		}
		
		if(mini2)
		{
			mini2Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if(mini3)
		{
			mini3Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if(mini4)
		{
			mini4Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if(mini5)
		{
			mini5Btn.color = new Color(1f, 1f, 1f, 1f);
		}



		if (gameplay2)
		{
			level2Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if (gameplay3)
		{
			level3Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if (gameplay4)
		{
			level4Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if (gameplay5)
		{
			level5Btn.color = new Color(1f, 1f, 1f, 1f);
		}

		if (gameplay6)
		{
			level6Btn.color = new Color(1f, 1f, 1f, 1f);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		
	}



	//Character selected
	public void SetCharacterPref(int i)
	{
		MyUtils.SetInt(MyConstants.SELECTED_CHARACTER, i);
	}

	/// <summary>
	/// Stores the 1-based level both as a pref and in LevelSelect, which the unlock popup uses
	/// minus one as an array index.
	/// </summary>
	public void levelSelected(int i)
	{		
		MyUtils.SetInt(MyConstants.LEVEL, i);
		StaticVariables.LevelSelect = i;
		MSState.audioClipSound(0);
		_adsController.SHOW_ADMOB_INTERSTITIAL ();
	}

	public void SelectLevel(string thisScene)
	{	
		scene = thisScene;
		MSState.audioClipSound(0);
		_adsController.SHOW_ADMOB_INTERSTITIAL ();
	}	

	/// <summary>
	/// Loads the scene last stored by SelectLevel only when the flag named by prefCheck is set.
	/// </summary>
	public void CanLoad(string prefCheck)
	{
		if(MyUtils.GetBool(prefCheck))
		{
			print ("LOAD" + prefCheck);
			LoadLevel ();
		}
		else
		{
			Debug.Log("Purana level clear kar bhai!");
		}
	}

	public void SetIntValue(int thisInt)
	{	
		setInt = thisInt;
		MyUtils.SetInt (MyConstants.SELECTED_LEVEL, setInt);
	}

	void LoadLevel()
	{
		StartCoroutine(LoadLevelE());
	}

	/// <summary>
	/// The fade starts before the 1 s wait, so the scene changes after the fade has run for a
	/// second.
	/// </summary>
	IEnumerator LoadLevelE()
	{		
		FlurryAnalyticsCheck.EndSessionFlurry ();
		_fade.FadeIn();		
		
		yield return new WaitForSeconds (1f);
		
		Application.LoadLevel(scene);
		Debug.Log ("Reached Back");
	}

	// Sent by PopupScript after a level is unlocked with coins: back to the scene selection.
	void LoadSceneSelection()
	{
		Application.LoadLevel("SelectionScreenNew");
	}
}
