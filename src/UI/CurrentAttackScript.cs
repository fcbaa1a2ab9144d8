/*
 * Builds a screen that counts down the lock time while another player attacks the village. It
 * shows the attacker's id and the time left in minutes and seconds.
 */
using UnityEngine;

/// <summary>
/// Shown while another player is attacking the village: who attacks, and the time until the village
/// is free again.
/// </summary>
public class CurrentAttackScript : MonoBehaviour
{
    public float lockTime;
    public string userId;
    public UILabel timeLabel;
    public UILabel userLabel;

    public static void CreateCurrentAttackScreen(int lockTime, string userId)
    {
        GameObject screen = new GameObject("CurrentAttackScreen");
        CurrentAttackScript script = screen.AddComponent<CurrentAttackScript>();
        script.lockTime = lockTime;
        script.userId = userId;
        script.timeLabel = screen.AddComponent<UILabel>();
        GameObject user = new GameObject("User");
        user.transform.SetParent(screen.transform);
        script.userLabel = user.AddComponent<UILabel>();
        script.userLabel.text = userId;
        script.ShowTime();
    }

    private void Update()
    {
        // Clamped at zero, so the label stops at 0:00 and never goes negative.
        lockTime = Mathf.Max(0f, lockTime - Time.deltaTime);
        ShowTime();
    }

    private void ShowTime()
    {
        // Rounds up, so 59.2 seconds shows as 1:00 and 0.5 shows as 0:01; the seconds are padded
        // to two digits, so 65 gives 1:05.
        int seconds = Mathf.CeilToInt(lockTime);
        timeLabel.text = UIFunctions.GetTextDataFromKey("UnderAttack") + " " + seconds / 60 + ":" + (seconds % 60).ToString("00");
    }
}
