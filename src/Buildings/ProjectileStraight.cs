using System.Collections;
using UnityEngine;

/// <summary>
/// A shot that flies in a straight line at speed tiles a second, from firingObject to targetObject.
/// </summary>
public abstract class ProjectileStraight : MonoBehaviour
{
    public float speed = 1f;
    public MapObjectsController firingObject;
    public MapObjectsController targetObject;
    public Transform arrowInstance;

    /// <summary>
    /// Turns the shot toward its target as it leaves.
    /// </summary>
    public abstract void SetRotation();

    /// <summary>
    /// Sends the shot (the from transform) to the to transform and returns the flight time. With
    /// followTarget it flies to where the target is on each frame, else to where it was at the start;
    /// with hideOnArrival it hides on landing.
    /// </summary>
    public float FireProjectile(Transform from, Transform to, bool followTarget, bool hideOnArrival)
    {
        arrowInstance = from;
        SetRotation();
        float time = Vector3.Distance(from.position, to.position) / speed;
        StopAllCoroutines();
        StartCoroutine(Fly(from, to, to.position, time, followTarget, hideOnArrival));
        return time;
    }

    private IEnumerator Fly(Transform shot, Transform to, Vector3 end, float time, bool followTarget, bool hideOnArrival)
    {
        Vector3 start = shot.position;
        for (float elapsed = 0f; elapsed < time; )
        {
            yield return null;
            elapsed += Time.deltaTime;
            shot.position = Vector3.Lerp(start, followTarget ? to.position : end, elapsed / time);
        }
        if (hideOnArrival)
        {
            shot.gameObject.SetActive(false);
        }
    }
}
