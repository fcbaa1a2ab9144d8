/// <summary>
/// Tells how another village is loaded; EData carries it, and none is its only value.
/// </summary>
public enum OtherMapLoadType
{
    none
}
