/// <summary>
/// The eight directions a unit on the map can face.
/// </summary>
public enum BuildingDirections
{
    T,
    TR,
    R,
    BR,
    B,
    BL,
    L,
    TL
}
