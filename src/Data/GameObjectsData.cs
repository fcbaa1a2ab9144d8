using System.Collections.Generic;

/// <summary>
/// The buildings of a village as the server sends them: unitId, numId, level, x, y, state, data.
/// </summary>
public class GameObjectsData
{
    public List<Dictionary<string, object>> buildings = new List<Dictionary<string, object>>();
}
