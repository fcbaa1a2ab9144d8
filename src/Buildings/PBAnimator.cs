using UnityEngine;

/// <summary>
/// Plays a unit's sprite clips by name at its speed; currentAnim is the clip playing.
/// </summary>
public class PBAnimator : MonoBehaviour
{
    public float speed = 1f;
    public PBAnimation currentAnim;

    public void Play(string animName, int repeat)
    {
        currentAnim = new PBAnimation { name = animName, repeat = repeat, speed = speed };
    }
}
