using System.Collections.Generic;

/// <summary>
/// A player's profile as the server sends it.
/// </summary>
public class ProfileData
{
    public int _userId;
    public int _townHallLevel;
    public ProfileResources resources = new ProfileResources();
    public List<AchievementData> allAchievementData;

    /// <summary>
    /// Drops the resources the profile came with, once the scene has taken them.
    /// </summary>
    public void reset()
    {
        resources = new ProfileResources();
    }
}
