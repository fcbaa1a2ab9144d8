/// <summary>
/// Names of the fields posted to the server.
/// </summary>
public static class SDF
{
    public const string deviceId = "deviceId";
    public const string type = "type";
    public const string languageId = "languageId";
    public const string firstLoad = "firstLoad";
    public const string userId = "userId";
    public const string enemyId = "enemyId";
    public const string data = "data";
}
