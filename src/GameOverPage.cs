/*
 * Builds the game-over screen from values the game scene left in PlayerPrefs and lets the player
 * save that score locally or online. Start copies the stored score and word count into text
 * fields, hides purchase buttons according to stored ownership flags, and fills allLeaderboards.
 * It also asks GameServices for the previous score when a player is already logged in. Online
 * saving goes through SaveOnlineClick, which submits at once if logged in and otherwise logs in
 * first, with LoginResult doing the submit. Both save paths parse the score back out of scoreText,
 * so Start must have run first.
 */
using System;
using SimpleJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class GameOverPage : MonoBehaviour
{
    public GameObject buyProButton;

    /// <summary>
    /// Filled in Start with one entry per enum value, built by casting the indices 0 to count-1;
    /// online lookups and submits pick the entry at indexNumberLeaderboards.
    /// </summary>
    private LeaderboardNames[] allLeaderboards;

    public GameObject gameCenterButton;

    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI wordsText;
    public TextMeshProUGUI scoreSubText;

    /// <summary>
    /// Nothing in this class changes this index, so every lookup and submit uses the first array
    /// entry.
    /// </summary>
    private int indexNumberLeaderboards = 0;

    public InputField nameInput;
    public Text nameInputText;
    public HighScoreManager highScoreManager;

    public Button saveOfflineButton;

    // ONLINE
    public GameObject saveOnlineButton;

    public GameObject buyThemeButton;

    /// <summary>
    /// The flags are written before the dialog opens, so the purchase persists even if the dialog
    /// is never dismissed; Start reads "pro_themes" to hide the button on later visits.
    /// </summary>
    public void BuyProFinish()
    {
        PlayerPrefs.SetInt("free_mode", 0);
        PlayerPrefs.SetInt("pro_themes", 1);

        pingak9.NativeDialog.OpenDialog("Pro Unlocked!", "Thank you for purchasing speed-spell Pro!", "Done", delegate ()
        {
            Debug.Log("Cancel Button pressed");
            buyProButton.SetActive(false);
        });
    }

    public void GoToMenu()
    {
        SceneManager.LoadScene("Menu");
    }

    public void NewGame()
    {
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Restores the name box to opaque white, undoing the red tint SaveScoreOffline applies when
    /// the name is empty.
    /// </summary>
    public void resetField()
    {
        Color tmpColor = nameInput.image.color;
        tmpColor.a = 1f;
        tmpColor.r = 1f;
        tmpColor.g = 1f;
        tmpColor.b = 1f;
        nameInput.image.color = tmpColor;
    }

    public void SaveScoreOffline()
    {
        // Tests the visible text component rather than the InputField's value; an empty name takes
        // the else branch and saves nothing.
        if (nameInputText.text.Length > 0)
        {
            // Int32.Parse throws if the stored score text is empty or not a number, and then none
            // of the following dimming happens.
            highScoreManager.SaveHighScore(nameInputText.text, Int32.Parse(scoreText.text));
            // Disabling the field and button limits offline saving to once per visit to this
            // screen.
            nameInput.interactable = false;
            saveOfflineButton.interactable = false;

            //dim the color of the textbox and text and button so we get a visual indication that the score was saved
            Color tmpColor = nameInput.GetComponent<Image>().color;
            tmpColor.a = 0.5f;
            nameInput.GetComponent<Image>().color = tmpColor;

            tmpColor = saveOfflineButton.GetComponent<Image>().color;
            tmpColor.a = 0.5f;
            saveOfflineButton.GetComponent<Image>().color = tmpColor;

        }
        else
        {
            //set responsive red color on text box with no text
            Color tmpColor = nameInput.image.color;
            tmpColor.a = 0.7f;
            tmpColor.r = 1f;
            tmpColor.g = 0.2f;
            tmpColor.b = 0.2f;
            nameInput.image.color = tmpColor;

            // Moves focus back into the empty box so the player can type a name straight away.
            nameInput.Select();
        }
    }

    // ONLINE
    void Start()
    {
        scoreSubText.text = "";
        // PlayerPrefs.GetString returns an empty string for a missing key, which would make the
        // later score parses throw.
        scoreText.text = PlayerPrefs.GetString("temp_score");
        wordsText.text = PlayerPrefs.GetString("words_made");

        if (PlayerPrefs.GetInt("pro_themes") == 1)
        {
            buyProButton.SetActive(false);
        }

        // The cast loop only matches the enum if its values run consecutively from zero.
        var lengthOfLeaderboard = Enum.GetValues(typeof(LeaderboardNames)).Length;
        allLeaderboards = new LeaderboardNames[lengthOfLeaderboard];

        for (int i = 0; i < lengthOfLeaderboard; i++)
        {
            allLeaderboards[i] = (LeaderboardNames)i;
        }

        // The previous-score lookup is asynchronous; ScoreLoaded fills scoreSubText whenever the
        // result arrives.
        if (GameServices.Instance.IsLoggedIn())
        {
            GameServices.Instance.GetPlayerScore(allLeaderboards[indexNumberLeaderboards], ScoreLoaded);
        }

        // Theme 0 always hides the buy button; themes 1 to 5 show it unless their ownership flag
        // equals 1; any other value leaves the button as the scene set it.
        if (PlayerPrefs.GetInt("cur_theme") == 0)
        {
            buyThemeButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("cur_theme") == 1)
        {
            if (PlayerPrefs.GetInt("bamboo") == 1)
            {
                buyThemeButton.SetActive(false);
            }
            else
            {
                buyThemeButton.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("cur_theme") == 5)
        {
            if (PlayerPrefs.GetInt("techno") == 1)
            {
                buyThemeButton.SetActive(false);
            }
            else
            {
                buyThemeButton.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("cur_theme") == 2)
        {
            if (PlayerPrefs.GetInt("future") == 1)
            {
                buyThemeButton.SetActive(false);
            }
            else
            {
                buyThemeButton.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("cur_theme") == 3)
        {
            if (PlayerPrefs.GetInt("kids") == 1)
            {
                buyThemeButton.SetActive(false);
            }
            else
            {
                buyThemeButton.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("cur_theme") == 4)
        {
            if (PlayerPrefs.GetInt("night") == 1)
            {
                buyThemeButton.SetActive(false);
            }
            else
            {
                buyThemeButton.SetActive(true);
            }
        }
    }

    void ScoreLoaded(long score)
    {
        // A score of zero or less leaves the sub-text empty, as it is for a player with no
        // recorded score.
        if (score > 0)
        {
            scoreSubText.text = "your previous high score was: " + score;
        }
    }

    // ONLINE
    void ScoreSubmitted(bool success, GameServicesError error)
    {
        // On success the online buttons are hidden only once the dialog is dismissed; on failure
        // they are hidden immediately, so neither outcome offers a retry.
        if (success)
        {
            scoreSubText.text = "saved your score of: " + scoreText.text;
            pingak9.NativeDialog.OpenDialog("Login Success", "Your score was saved successfully.", "Okay", delegate ()
            {
                saveOnlineButton.SetActive(false);
                gameCenterButton.SetActive(false);
            });

        }
        else
        {
            Debug.LogError("Score failed to submit: " + error);
            saveOnlineButton.SetActive(false);
            gameCenterButton.SetActive(false);
        }
        Debug.Log("Submit score result: " + success + " message:" + error);
    }

    // ONLINE
    void LoginResult(bool success)
    {
        // Runs only when SaveOnlineClick found no logged-in player; a failed login just logs,
        // leaving the save button available to try again.
        if (success)
        {

            GameServices.Instance.SubmitScore(Int64.Parse(scoreText.text), allLeaderboards[indexNumberLeaderboards], ScoreSubmitted);
        }
        Debug.Log("Login success: " + success);
    }

    // ONLINE
    public void SaveOnlineClick()
    {
        if (GameServices.Instance.IsLoggedIn())
        {
            GameServices.Instance.SubmitScore(Int64.Parse(scoreText.text), allLeaderboards[indexNumberLeaderboards], ScoreSubmitted);
        }
        else
        {
            GameServices.Instance.LogIn(LoginResult);
        }
    }

    void Update()
    {

    }
}
