using UnityEngine;

/// <summary>
/// Turns the tiles of a made word. beginRotate turns onsetObject and rimeObject edge-on, a step
/// each frame; at 90 degrees, halfway, arrivedHalfway is set once and the tiles wait there, so
/// that GameGen can give them new text unseen. finishRotate turns them back face-on, and then
/// both objects are forgotten.
/// </summary>
public class GameAnimations : MonoBehaviour
{
    public GameObject onsetObject;
    public GameObject rimeObject;
    public bool arrivedHalfway;

    // degrees a frame
    public float turnStep = 45f;

    private float angle;
    private bool turning;
    private bool turningBack;

    public void beginRotate()
    {
        turning = true;
        turningBack = false;
    }

    public void finishRotate()
    {
        turning = false;
        turningBack = true;
    }

    void Update()
    {
        if (turning && angle < 90f)
        {
            angle += turnStep;
            SetAngle();
            if (angle >= 90f)
            {
                arrivedHalfway = true;
            }
        }
        else if (turningBack)
        {
            angle -= turnStep;
            SetAngle();
            if (angle <= 0f)
            {
                turningBack = false;
                onsetObject = null;
                rimeObject = null;
            }
        }
    }

    void SetAngle()
    {
        if (onsetObject != null)
        {
            onsetObject.transform.localEulerAngles = new Vector3(0f, angle, 0f);
        }
        if (rimeObject != null)
        {
            rimeObject.transform.localEulerAngles = new Vector3(0f, angle, 0f);
        }
    }
}
