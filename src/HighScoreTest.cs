/*
 * On start, fetches the score list from the high-score manager singleton, hides every row object,
 * then fills and shows one row per score in list order. numScores serves as both the next row
 * index and the running count, starting from its inspector value.
 */
using System.Collections.Generic;
using UnityEngine;

public class HighScoreTest : MonoBehaviour
{
    string name = "";
    string score = "";

    private List<Scores> highscore;
    public List<GameObject> scoreItems;
    public int numScores;

    // Start is called before the first frame update
    void Start()
    {
        highscore = HighScoreManager._instance.GetHighScore();

        // Hiding all rows first keeps the rows beyond the score count hidden.
        foreach(GameObject item in scoreItems)
        {
            item.SetActive(false);
        }

        foreach(Scores s in highscore)
        {
            GameObject newObject = scoreItems[numScores];
            ScoreItem scoreItemScript = newObject.GetComponent<ScoreItem>();
            newObject.SetActive(true);
            // Rank is one-based, so with numScores starting at 0 the first score shows "1".
            scoreItemScript.rankText.text = (numScores + 1).ToString();
            scoreItemScript.nameText.text = s.name;
            scoreItemScript.scoreText.text = s.score.ToString();
            numScores++;
        }
    }
}
