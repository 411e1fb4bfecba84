/*
 * Runs a timed scoring round: Start reads the saved character and, after a delay, starts a
 * countdown that ticks once per second. Public calls raise or lower the score in steps of 10. When
 * the time reaches zero the score is compared with targetScore: a win unlocks the next gameplay
 * flag and shows youWon, and a loss shows the game-over popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MiniGame1Manager : MonoBehaviour {

    int minute;
    int second;
    /// <summary>
    /// timeLeft is in seconds and is shown as minutes:seconds, so 60 first appears as 1:00.
    /// </summary>
    int timeLeft=60;
    public Text timeLeftTxt;
    int selectedCharacter;
    public GameObject gameOverPopUp;
    public bool gameOverFlag;
    public Text scoreValueTxt;
    int score=0;
    /// <summary>
    /// A final score at or above this value counts as a win, so with the default 0 any score wins.
    /// </summary>
    public int targetScore = 0;
    public GameObject youWon;
    public GameObject bucket;
	// Use this for initialization
	void Start () {
        FlurryAnalyticsCheck.StartFlurry("Halloween ER Emer-" + Application.loadedLevelName);
        selectedCharacter = MyUtils.GetInt(MyConstants.SELECTED_CHARACTER);
        // StartGame is invoked by its name as a string, so renaming that method would stop the
        // countdown from ever starting.
        Invoke("StartGame", MyConstants.NURSE_ANIM_TIME);
    }
    void StartGame()
    {
        StartCoroutine(CountDownE());
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void RestartLevel()
    {
        Application.LoadLevel("MiniGame-1");
    }
    public void GameOverOk()
    {
        Application.LoadLevel("SelectionScreenNew");
    }
    public void GameOver()
    {
        // At or above targetScore this takes the win path through Complete, otherwise it shows
        // gameOverPopUp; both paths hide the bucket and the timer text and set gameOverFlag.
        if (score >= targetScore)
        {
            Complete();
            bucket.SetActive(false);
            gameOverFlag = true;
            timeLeftTxt.enabled = false;
        }
        else
        {
            bucket.SetActive(false);
            gameOverFlag = true;
            gameOverPopUp.SetActive(true);
            timeLeftTxt.enabled = false;
        }
        FlurryAnalyticsCheck.EndSessionFlurry();
    }
    IEnumerator CountDownE()
    {
        while (timeLeft > 0)
        {
            // For timeLeft 60 this gives minute 1 and second 0, shown as "1:00", and the next tick
            // shows 59 as "0:59".
            minute = timeLeft / 60;
            second = timeLeft % 60;
            timeLeftTxt.text = string.Format("{0:0}:{1:00}", minute, second);
            timeLeft--;
            yield return new WaitForSeconds(1.0f);
            // This check runs after the wait, so the outcome is decided one second after "0:01" is
            // shown.
            if (timeLeft == 0 && score >=targetScore)
            {
                Complete();
            }
            else if (timeLeft == 0 && score < targetScore)
            {
                GameOver();
            }
        }
    }
    void Complete()
    {
        bucket.SetActive(false);
        gameOverFlag = true;
        // Character n from 1 to 5 unlocks the flag for gameplay n+1; any other value unlocks
        // nothing, but youWon is still shown.
        if (selectedCharacter == 1)
        {
            MyUtils.SetBool(MyConstants.GAMEPLAY_2,true);
        }
        else if (selectedCharacter == 2)
        {
            MyUtils.SetBool(MyConstants.GAMEPLAY_3, true);
        }
        else if (selectedCharacter == 3)
        {
            MyUtils.SetBool(MyConstants.GAMEPLAY_4, true);
        }
        else if (selectedCharacter == 4)
        {
            MyUtils.SetBool(MyConstants.GAMEPLAY_5, true);
        }
        else if (selectedCharacter == 5)
        {
            MyUtils.SetBool(MyConstants.GAMEPLAY_6, true);
        }
        FlurryAnalyticsCheck.EndSessionFlurry();
        youWon.SetActive(true);
    }
    public void IncreaseScoreUpdate()
    {
        score += 10;
        // The " /350" total is fixed text and does not follow targetScore.
        scoreValueTxt.text = score.ToString()+" /350";
        scoreValueTxt.color = Color.blue;
            
    }
    public void DecreaseScoreUpdate()
    {
        // Once gameOverFlag is set, decreases are ignored. Because the score only moves in steps
        // of 10 from 0, the score > 0 check keeps it from going below 0.
        if (!gameOverFlag)
        {
            if (score > 0)
            {
                score -= 10;
            }
            scoreValueTxt.text = score.ToString() + " /350";
            scoreValueTxt.color = Color.red;
        }
    }
}
