using UnityEngine;

/// <summary>
/// A tutorial arrow showing what to tap next.
/// </summary>
public class TutorialTaskIndicator : MonoBehaviour
{
    /// <summary>
    /// Puts an arrow offset above the target pointing down at it, or below it pointing up.
    /// </summary>
    public static void AddVerticalArrow(GameObject target, int offset, bool pointUp)
    {
        GameObject arrow = new GameObject("TutorialTaskIndicator");
        arrow.transform.SetParent(target.transform, false);
        arrow.transform.localPosition = new Vector3(0, pointUp ? -offset : offset, 0);
        arrow.AddComponent<UISprite>().spriteName = pointUp ? "ArrowUp" : "ArrowDown";
        arrow.AddComponent<TutorialTaskIndicator>();
    }
}
