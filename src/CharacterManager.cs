using System.Collections.Generic;

/// <summary>
/// The player's troops.
/// </summary>
public class CharacterManager : Singleton<CharacterManager>
{
    public List<TroopData> clanCastleTroops = new List<TroopData>();
}
