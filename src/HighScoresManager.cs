/*
 * On start, writes five default entries to the "high_scores" PlayerPrefs key if it is absent. It
 * then reads that string back and splits it on '/'.
 */
using System;
using UnityEngine;

public class HighScoresManager : MonoBehaviour {

    public HighScoreAnimations highScoreAnimator;
    public string highScoresString = "";
    public bool pageEnabled;



    void Start() {
        // Each entry has the form rank.name,score, and '/' separates entries.
        string scoreDefaults = "1.Tommy,150" + "/" + "2.George,125" + "/" + "3.Alice,100" + "/" + "4.Emily,75" + "/" + "5.Doug,50";
        if (!PlayerPrefs.HasKey("high_scores")) {
            PlayerPrefs.SetString("high_scores", scoreDefaults);
            Debug.Log("wrote defaults");
        }
        highScoresString = PlayerPrefs.GetString("high_scores");
        Debug.Log("highScoresString: " + highScoresString);
        foreach(string s in highScoresString.Split('/')) {
    }
}

    public void showPage() {
    }
}
