// Stand-in for NGUI's SpringPanel: springs its transform's local position toward a target each
// frame; on arrival it snaps to the target, disables itself and calls onFinished.
using System;
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null)
        {
            sp = go.AddComponent<SpringPanel>();
        }
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    /// <summary>Not in stock NGUI: Begin that also sets the callback run on arrival.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength, OnFinished onFinished)
    {
        SpringPanel sp = Begin(go, pos, strength);
        sp.onFinished = onFinished;
        return sp;
    }

    private void Update()
    {
        float t = 1f - (float)Math.Exp(-strength * Time.deltaTime);
        Vector3 after = Vector3.Lerp(transform.localPosition, target, t);
        bool arrived = Vector3.Distance(after, target) < 0.1f;
        if (arrived)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
        if (arrived && onFinished != null)
        {
            onFinished();
        }
    }
}
