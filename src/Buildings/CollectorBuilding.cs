using UnityEngine;

/// <summary>
/// A generator: what it has made and not yet handed to the storages, from its saved server data.
/// </summary>
public class CollectorBuilding : MonoBehaviour
{
    public int[] currentResource = new int[1];
    public int attackInitialLoot;
    public int attackRemainingLoot;

    /// <summary>
    /// What an attacker can take: the generators' loot share of what is waiting.
    /// </summary>
    public float[] lootResource
    {
        get { return new float[] { currentResource[0] * Constant.LOOT_FACTOR_FOR_RESOURCE_GENERATORS }; }
    }

    private void Start()
    {
        int.TryParse(GetComponent<BuildingController>().baseProperty.serverBuildingData, out currentResource[0]);
    }
}
