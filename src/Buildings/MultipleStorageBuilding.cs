using System;
using UnityEngine;

/// <summary>
/// A building that stores the three resources, one slot each (wood, flour, hay: the resource type
/// less one).
/// </summary>
public class MultipleStorageBuilding : MonoBehaviour
{
    public BuildingController buildingController;
    public int[] resourceValues = new int[3];
    public int[] maxResourceCapacity = new int[3];
    public int[] attackInitialLoot = new int[3];
    public int[] attackRemainingLoot = new int[3];
    public int resourcesFromServer;

    /// <summary>
    /// What an attacker can take of each resource: the storages' loot share of the stock.
    /// </summary>
    public int[] lootResource
    {
        get
        {
            int[] loot = new int[3];
            for (int i = 0; i < 3; i++)
            {
                loot[i] = (int)(resourceValues[i] * Constant.LOOT_FACTOR_FOR_RESOURCE_STORAGES);
            }
            return loot;
        }
    }

    public void Start()
    {
        buildingController = GetComponent<BuildingController>();
    }

    /// <summary>
    /// Adds the value (or takes it, when negative) to the type's slot and returns what did not fit:
    /// the part above the capacity, or the part below zero.
    /// </summary>
    public int UpdateResourceValue(int value, ResourceType type)
    {
        int slot = (int)type - 1;
        int newValue = resourceValues[slot] + value;
        resourceValues[slot] = Math.Min(Math.Max(newValue, 0), maxResourceCapacity[slot]);
        return newValue - resourceValues[slot];
    }
}
