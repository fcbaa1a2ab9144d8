using UnityEngine;

/// <summary>
/// The achievements screen, while it is open.
/// </summary>
public class AchievementDetails : MonoBehaviour
{
    public static AchievementDetails Instance;

    private void Awake()
    {
        Instance = this;
    }

    private void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
