using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the best 10 offline scores with their names, highest first, in PlayerPrefs under
/// "offline_score_N" and "offline_name_N" (N from 0). _instance is the manager of the loaded
/// scene.
/// </summary>
public class HighScoreManager : MonoBehaviour
{
    public static HighScoreManager _instance;
    public int maxScores = 10;

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Puts the score below every saved one that is at least as high. A score below all of a
    /// full list is left out.
    /// </summary>
    public void SaveHighScore(string name, int score)
    {
        List<Scores> highScores = GetHighScore();
        int place = 0;
        while (place < highScores.Count && highScores[place].score >= score)
        {
            place++;
        }

        Scores newScore = new Scores();
        newScore.name = name;
        newScore.score = score;
        highScores.Insert(place, newScore);

        for (int i = 0; i < highScores.Count && i < maxScores; i++)
        {
            PlayerPrefs.SetInt("offline_score_" + i, highScores[i].score);
            PlayerPrefs.SetString("offline_name_" + i, highScores[i].name);
        }
    }

    public List<Scores> GetHighScore()
    {
        List<Scores> highScores = new List<Scores>();
        for (int i = 0; i < maxScores && PlayerPrefs.HasKey("offline_score_" + i); i++)
        {
            Scores saved = new Scores();
            saved.score = PlayerPrefs.GetInt("offline_score_" + i);
            saved.name = PlayerPrefs.GetString("offline_name_" + i);
            highScores.Add(saved);
        }
        return highScores;
    }
}
