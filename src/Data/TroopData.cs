/// <summary>
/// A clan castle troop, as listed by CharacterManager; it has no fields.
/// </summary>
public class TroopData
{
}
