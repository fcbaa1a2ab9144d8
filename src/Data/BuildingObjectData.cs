/// <summary>
/// One building or decoration as the server lists it: its type, number and tile.
/// </summary>
public class BuildingObjectData
{
    public bool isDecoration;
    public int unitId;
    public int numId;
    public int x;
    public int y;

    public BuildingObjectData(bool isDecoration)
    {
        this.isDecoration = isDecoration;
    }
}
