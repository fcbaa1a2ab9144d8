/// <summary>
/// An object of the village map, such as a wall.
/// </summary>
public class MapObjects
{
}
