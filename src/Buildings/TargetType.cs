/// <summary>
/// What a defence can hit: units on the ground, units in the air, or both.
/// </summary>
public enum TargetType
{
    Ground,
    Air,
    Allaround
}
