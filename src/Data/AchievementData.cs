/// <summary>
/// An achievement's state. Its pds is its level digit, then its current value, then 1 when it
/// can be claimed or 0, written one after another.
/// </summary>
public class AchievementData
{
    public AchievementsEvents achievementEvent;
    public int level;
    public int currentValue;
    public bool isClaimable;

    public void initWithString(AchievementsEvents ev, string pds)
    {
        achievementEvent = ev;
        level = pds[0] - '0';
        isClaimable = pds.Length > 1 && pds[pds.Length - 1] == '1';
        int.TryParse(pds.Length > 2 ? pds.Substring(1, pds.Length - 2) : "0", out currentValue);
    }
}
