/// <summary>
/// Another player's village that can be attacked.
/// </summary>
public class MultiPlayerMapIdData
{
    public int userId;
}
