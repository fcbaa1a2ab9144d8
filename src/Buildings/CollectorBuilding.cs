using UnityEngine;

/// <summary>
/// A generator: what it has made and not yet handed to the storages, from its saved server data.
/// With stock it gets its "Collection" call-out under the scene's CallOutManager.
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
        BuildingController building = GetComponent<BuildingController>();
        int.TryParse(building.baseProperty.serverBuildingData, out currentResource[0]);
        CallOutManager callOuts = FindObjectOfType<CallOutManager>();
        if (currentResource[0] > 0 && callOuts != null)
        {
            building.callOutObject = new GameObject("Collection_" + building.name);
            building.callOutObject.transform.SetParent(callOuts.transform, false);
            building.callOutObject.AddComponent<Callout>().CurrentBuilding = building;
            building.SetBuildingCallOutObjectPosition();
        }
    }
}
