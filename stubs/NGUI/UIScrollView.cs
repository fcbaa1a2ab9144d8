// Stand-in for NGUI's UIScrollView: moves its content (its own transform) and keeps it inside the
// range the host's scene gives it. Nothing is drawn.
using System;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    /// <summary>Lowest allowed localPosition on x and y; with maxPosition also zero, no bounds.</summary>
    public Vector3 minPosition;

    /// <summary>Highest allowed localPosition on x and y; with minPosition also zero, no bounds.</summary>
    public Vector3 maxPosition;

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
    }

    /// <summary>
    /// Pulls the content back inside the bounds, at once or with a SpringPanel; returns whether it
    /// was outside them.
    /// </summary>
    public bool RestrictWithinBounds(bool instant)
    {
        if (minPosition == Vector3.zero && maxPosition == Vector3.zero)
        {
            return false;
        }
        Vector3 position = transform.localPosition;
        Vector3 clamped = position;
        clamped.x = Math.Min(Math.Max(position.x, minPosition.x), maxPosition.x);
        clamped.y = Math.Min(Math.Max(position.y, minPosition.y), maxPosition.y);
        if (clamped.x == position.x && clamped.y == position.y)
        {
            return false;
        }
        if (instant)
        {
            transform.localPosition = clamped;
        }
        else
        {
            SpringPanel.Begin(gameObject, clamped, 13f);
        }
        return true;
    }
}
