using System;
using UnityEngine;

/// <summary>
/// A storage of one resource. Its capacity comes from its level's row of the building table
/// (column 10, or 80 for hay, as for the town hall) and its stock from its saved server data.
/// </summary>
public class StorageBuilding : MonoBehaviour
{
    public ResourceType storedResourceType;
    public int[] currentResource = new int[1];
    public int[] maxResourceCapacity = new int[1];
    public float fillLevel;
    public int attackInitialLoot;
    public int attackRemainingLoot;

    /// <summary>
    /// What an attacker can take: the storages' loot share of the stock.
    /// </summary>
    public float[] lootResource
    {
        get { return new float[] { currentResource[0] * Constant.LOOT_FACTOR_FOR_RESOURCE_STORAGES }; }
    }

    private void Start()
    {
        BaseProperty property = GetComponent<BuildingController>().baseProperty;
        storedResourceType = Singleton<ResourceManager>.Instance.GetResourceType((BuildingsID)property.unitID);
        maxResourceCapacity[0] = Convert.ToInt32(Constant.CSVBuildingData[property.unitID + 2][property.level][storedResourceType == ResourceType.Hay ? 80 : 10]);
        int.TryParse(property.serverBuildingData, out currentResource[0]);
        SetStorageLevel(this);
    }

    /// <summary>
    /// Adds the value (or takes it, when negative) and returns what did not fit: the part above the
    /// capacity, or the part below zero.
    /// </summary>
    public int UpdateResourceValue(int value)
    {
        int newValue = currentResource[0] + value;
        currentResource[0] = Math.Min(Math.Max(newValue, 0), maxResourceCapacity[0]);
        return newValue - currentResource[0];
    }

    /// <summary>
    /// Sets how full the building shows: its stock as a share of its capacity.
    /// </summary>
    public void SetStorageLevel(StorageBuilding building)
    {
        building.fillLevel = building.maxResourceCapacity[0] > 0 ? (float)building.currentResource[0] / building.maxResourceCapacity[0] : 0f;
    }
}
