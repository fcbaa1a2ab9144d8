using System.Collections.Generic;

/// <summary>
/// What a scene starts with: resources, coins and the shield's remaining seconds.
/// </summary>
public class SceneData
{
    public List<int> resources;
    public int coins;
    public int shieldSeconds;
}
