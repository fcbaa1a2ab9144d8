/// <summary>
/// The player's data kept between scenes.
/// </summary>
public class DataManager
{
    private static DataManager instance;

    /// <summary>
    /// Null until set elsewhere, unlike OtherVillageData, which starts as an empty profile.
    /// </summary>
    public ProfileData MyVillageData;
    public ProfileData OtherVillageData = new ProfileData();
    public string DeviceID = string.Empty;
    public object shieldTimerData;
    public object remainingTimeToBurn;
    public WeeklyGiftData giftsStaticData;
    public int nextDayGiftTime;
    public int currentSinglePlayerMapCost;

    /// <summary>
    /// Makes the single instance on the first call and returns it afterwards; it is a plain object,
    /// not a component, so scene loads do not destroy it.
    /// </summary>
    public static DataManager getInstance()
    {
        if (instance == null)
        {
            instance = new DataManager();
        }
        return instance;
    }
}
