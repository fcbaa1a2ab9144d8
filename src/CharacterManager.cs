using System.Collections.Generic;

/// <summary>
/// The player's troops.
/// </summary>
public class CharacterManager : Singleton<CharacterManager>
{
    public List<TroopData> clanCastleTroops = new List<TroopData>();

    /// <summary>The level of each troop the player has upgraded.</summary>
    public Dictionary<CharacterId, int> troopLevels = new Dictionary<CharacterId, int>();

    /// <summary>
    /// The troop's level; a troop never upgraded is at level 1.
    /// </summary>
    public int GetCurrentTroopLevel(CharacterId id)
    {
        int level;
        return troopLevels.TryGetValue(id, out level) ? level : 1;
    }
}
