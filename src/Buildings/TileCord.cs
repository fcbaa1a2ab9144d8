/// <summary>
/// A tile of the village grid.
/// </summary>
public class TileCord
{
    public int x;
    public int y;

    public TileCord(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}
