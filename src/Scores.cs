/*
 * Plain data holder pairing a player name with an integer score.
 */
using UnityEngine;

public class Scores {
	public int score;
	public string name;
}
