using System;
using UnityEngine;

public class HighScoresManager : MonoBehaviour {

    public HighScoreAnimations highScoreAnimator;
    public string highScoresString = "";
    public bool pageEnabled;



    void Start() {
        string scoreDefaults = "1.Tommy,150" + "/" + "2.George,125" + "/" + "3.Alice,100" + "/" + "4.Emily,75" + "/" + "5.Doug,50";
        PlayerPrefs.SetString("high_scores", scoreDefaults);
        highScoresString = scoreDefaults;
        Debug.Log("wrote defaults");
        Debug.Log("highScoresString: " + highScoresString);
        foreach(string s in highScoresString.Split('/')) {
    }
}

    public void showPage() {
    }
}
