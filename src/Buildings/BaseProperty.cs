/// <summary>
/// What the server says about one building: its type, number, level, state and saved data.
/// </summary>
public class BaseProperty
{
    public int unitID;
    public int numberID;
    public int level;
    public int serverState;
    public string serverBuildingData = string.Empty;
}
