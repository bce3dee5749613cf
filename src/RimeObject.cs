using UnityEngine;

/// <summary>
/// Sits on every rime tile. While isHint is set, the game's rime hint overlay is moved over this
/// tile.
/// </summary>
public class RimeObject : MonoBehaviour
{
    public bool isHint;
    public GameGen gameGen;

    void Update()
    {
        if (isHint)
        {
            gameGen.rainbowRime.transform.position = transform.position;
        }
    }
}
