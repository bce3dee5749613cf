using UnityEngine;

/// <summary>
/// Sits on every onset tile. While isHint is set, the game's onset hint overlay is moved over this
/// tile.
/// </summary>
public class OnsetObject : MonoBehaviour
{
    public bool isHint;
    public GameGen gameGen;

    void Update()
    {
        if (isHint)
        {
            gameGen.rainbowOnset.transform.position = transform.position;
        }
    }
}
