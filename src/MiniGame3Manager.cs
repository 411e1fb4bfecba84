/*
 * Runs a 60-second round after the intro delay. CountDownE shows the time left, while
 * InstantiateObjectsE spawns a random object under a random parent every 2 seconds until gameOver
 * is set. Spawned objects report taps through IncreaseScore and DecreaseScore. At zero the score
 * is compared with targetScore to show the win or game-over popup. A win also unlocks the gameplay
 * flag that matches the selected character.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MiniGame3Manager : MonoBehaviour {

	int score;
	public Text scoreText;

	public GameObject[] objectParent;
	public GameObject[] objectToAppear;

	public bool gameOver;

	int timeLeft = 60;
	public Text timeLeftTxt;
	int minute;
	int second;

	public int targetScore = 30;
	public GameObject gameOverPopUp;

	int selectedCharacter;
	public GameObject youWonPopup;
	// Use this for initialization
	void Start () 
	{
		FlurryAnalyticsCheck.StartFlurry ("Halloween ER Emer-" + Application.loadedLevelName);
		selectedCharacter = MyUtils.GetInt(MyConstants.SELECTED_CHARACTER);
		// It waits NURSE_ANIM_TIME, the same delay NurseStory waits before moving the nurse away.
		Invoke ("StartGame", MyConstants.NURSE_ANIM_TIME);
	}

	void StartGame()
	{
		StartCoroutine (CountDownE ());
		StartCoroutine (InstantiateObjectsE ());
	}
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.A)) 
		{
			
		}
	}

	IEnumerator CountDownE()
	{
		while (timeLeft > 0) 
		{
			// For example, 75 gives "1:15", because {1:00} pads the seconds to two digits.
			minute = timeLeft/60;
			second = timeLeft%60;
			timeLeftTxt.text = string.Format("{0:0}:{1:00}",minute,second);
			timeLeft --;
			yield return new WaitForSeconds (1);
			// This is checked after the wait, so "0:01" stays on screen for a full second and the
			// text is never set to "0:00".
			if(timeLeft == 0)
			{
				// This also ends the spawn loop at its next check.
				gameOver = true;
				if(score >= targetScore)
					YouWon();
				else
					GameOver ();
			}
		}
	}

	public void GameOver()
	{
		gameOverPopUp.SetActive (true);
	}

	void YouWon()
	{
		Debug.Log ("YOU WON");
		if (selectedCharacter == 1) {
			MyUtils.SetBool (MyConstants.GAMEPLAY_2, true);
		} else if (selectedCharacter == 2) {
			MyUtils.SetBool (MyConstants.GAMEPLAY_3, true);
		} else if (selectedCharacter == 3) {
			MyUtils.SetBool (MyConstants.GAMEPLAY_4, true);
		} else if (selectedCharacter == 4) {
			MyUtils.SetBool (MyConstants.GAMEPLAY_5, true);
		} else if (selectedCharacter == 5) {
			MyUtils.SetBool (MyConstants.GAMEPLAY_6, true);
		}
		youWonPopup.SetActive (true);
	}

	public void RestartLevel()
	{
		FlurryAnalyticsCheck.EndSessionFlurry ();
		Application.LoadLevel("MiniGame-3");
	}

	public void GameOverOk()
	{
		FlurryAnalyticsCheck.EndSessionFlurry ();
		Application.LoadLevel ("SelectionScreenNew");
	}

	public void IncreaseScore()
	{
		score += 10;
		scoreText.text = score.ToString () + " /180";
		scoreText.color = Color.blue;
	}

	public void DecreaseScore()
	{
		// The score never drops below 0, so a miss at 0 only turns the text red.
		if(score > 0)
			score -= 10;
		scoreText.text = score.ToString () + " /180";
		scoreText.color = Color.red;
	}

	IEnumerator InstantiateObjectsE()
	{
		yield return new WaitForSeconds (1f);
		while (!gameOver) 
		{
			// Both arrays must be non-empty, because integer Random.Range returns any index from 0
			// to Length-1.
			GameObject go = Instantiate (objectToAppear [Random.Range (0, objectToAppear.Length)], Vector3.zero, Quaternion.identity) as GameObject;
			go.transform.parent = objectParent [Random.Range (0, objectParent.Length)].transform;
			// This is called after parenting, because the animation sets local positions relative
			// to the chosen parent.
			go.GetComponent<M3_HiddenObjects> ().AppearObject ();
			yield return new WaitForSeconds (2f);
		}
	}
}
