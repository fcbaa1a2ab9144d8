/// <summary>
/// Another player's village that can be attacked.
/// </summary>
public class MultiPlayerMapIdData
{
    public int userId;
    public int[] lootAvailable = new int[4];

    public void SetLoots(int wood, int flour, int hay, int other)
    {
        lootAvailable = new int[] { wood, flour, hay, other };
    }
}
