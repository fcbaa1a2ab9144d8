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

    /// <summary>
    /// Two tile coordinates are equal when they name the same tile.
    /// </summary>
    public static bool operator ==(TileCord a, TileCord b)
    {
        if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
        {
            return ReferenceEquals(a, b);
        }
        return a.x == b.x && a.y == b.y;
    }

    public static bool operator !=(TileCord a, TileCord b)
    {
        return !(a == b);
    }

    public override bool Equals(object other)
    {
        return other is TileCord tile && this == tile;
    }

    public override int GetHashCode()
    {
        return x * 397 ^ y;
    }
}
