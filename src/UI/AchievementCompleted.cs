using UnityEngine;

/// <summary>
/// The pop-up for an achievement that reached a new level.
/// </summary>
public class AchievementCompleted : MonoBehaviour
{
    public int level;
    public int index;
    public UILabel label;

    public static void CreateUI(int level, int index)
    {
        GameObject popUp = new GameObject("AchievementCompleted");
        AchievementCompleted completed = popUp.AddComponent<AchievementCompleted>();
        completed.level = level;
        completed.index = index;
        completed.label = popUp.AddComponent<UILabel>();
        completed.label.text = UIFunctions.GetTextDataFromKey("AchievementCompleted");
    }
}
