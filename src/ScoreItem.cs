using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the high-score list: rank, name and score.
/// </summary>
public class ScoreItem : MonoBehaviour
{
    public Text rankText;
    public Text nameText;
    public Text scoreText;
}
