/// <summary>
/// Troop types, by troop id; the dark barrack's troop is 10.
/// </summary>
public enum CharacterId
{
}
