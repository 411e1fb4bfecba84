/*
 * Runs a two-minute level: Start reads the saved level and character, then after a delay starts a
 * countdown and keeps its handle. If the countdown reaches zero, the game-over panel is shown. A
 * public Complete call unlocks the next gameplay flag for the character, stops the countdown
 * through that handle and shows the win panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MiniGame2Manager : MonoBehaviour {
    int minute;
    int second;
    int timeLeft = 120;
    public Text timeLeftTxt;
    int selectedLevel;
    int selectedCharacter;
    public GameObject youWon;
    public GameObject gameOver;
    /// <summary>
    /// Holds the running countdown so YouWon can stop it; it stays null until the delayed StartGame
    /// runs.
    /// </summary>
    Coroutine countDown;
    // Use this for initialization
    void Start()
    {
        FlurryAnalyticsCheck.StartFlurry("Halloween ER Emer-" + Application.loadedLevelName);
        selectedLevel = MyUtils.GetInt(MyConstants.SELECTED_LEVEL);
        selectedCharacter = MyUtils.GetInt(MyConstants.SELECTED_CHARACTER);
        Invoke("StartGame", MyConstants.NURSE_ANIM_TIME);
    }
    void StartGame()
    {
        countDown = StartCoroutine(CountDownE());
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void RestartLevel()
    {
        Application.LoadLevel("MiniGame-2");
        FlurryAnalyticsCheck.EndSessionFlurry();
    }
    public void GameOverOk()
    {
        FlurryAnalyticsCheck.EndSessionFlurry();
        Application.LoadLevel("SelectionScreenNew");
    }
    IEnumerator CountDownE()
    {
        while (timeLeft > 0)
        {
            minute = timeLeft / 60;
            second = timeLeft % 60;
            // 120 first shows as "2:00", then "1:59", and so on.
            timeLeftTxt.text = string.Format("{0:0}:{1:00}", minute, second);
            timeLeft--;
            yield return new WaitForSeconds(1.0f);
            // Reaching zero always leads to game over here; no score is checked in this class.
            if (timeLeft == 0)
            {
                GameOver();
            }
        }
    }
    void GameOver()
    {
        gameOver.SetActive(true);
    }
    void YouWon()
    {
        // Complete can arrive before the delayed StartGame, while countDown is still null.
        if (countDown != null)
        {
            StopCoroutine(countDown);
        }
        youWon.SetActive(true);
    }
    public void Complete()
    {       
        Debug.Log("COMPLETE");
        // Character n from 1 to 5 unlocks the flag for gameplay n+1; other values skip the unlock
        // but still show the win panel.
        if (selectedCharacter == 1)
        {
            MyUtils.SetBool(MyConstants.GAMEPLAY_2, true);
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

        YouWon();
        FlurryAnalyticsCheck.EndSessionFlurry();
    }
}
