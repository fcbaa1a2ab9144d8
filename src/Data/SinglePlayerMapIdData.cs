/// <summary>
/// One mission of a campaign chapter.
/// </summary>
public class SinglePlayerMapIdData
{
    public int mapId;
    public string name;
    public int starsWon;
    public int userId;
    public int cost;
    public int[] lootAvailable = new int[2];
}
