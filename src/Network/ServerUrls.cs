using Melvizo.Data;

/// <summary>
/// The server's addresses. The server is a setting: by default the game's server, and a run may
/// point it elsewhere.
/// </summary>
public static class ServerUrls
{
    public static string server = "http://" + AppData.SERVER + ":" + AppData.PORT + "/";

    /// <summary>The address CheckConnectivity pings: by default the game's local server.</summary>
    public static string pingAddress = AppData.SERVER_LOCAL;

    public static string url_saveLoadMap
    {
        get { return server + "saveLoadMap"; }
    }

    public static string url_saveDefenderMapLoot
    {
        get { return server + "saveDefenderMapLoot"; }
    }
}
