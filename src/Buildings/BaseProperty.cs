using System;
using UnityEngine;

/// <summary>
/// What the server says about one building: its type, number, level, state and saved data.
/// </summary>
public class BaseProperty
{
    public int unitID;
    public int numberID;
    public int level;
    public int serverState;
    public string serverBuildingData = string.Empty;
    // The object showing the building's sprite; its level sprites sit in sheet sheetId from sheetOffset on.
    public GameObject buildingSprite;
    public int sheetId;
    public int sheetOffset;

    /// <summary>
    /// Gives the building the health of its level (column 4 of its row of the building table); a
    /// building at full health stays at full health.
    /// </summary>
    public void SetBasicProperties(BuildingController building)
    {
        DamageReceiver receiver = building.damageReceiver;
        float maxHealth = Convert.ToSingle(Constant.CSVBuildingData[unitID + 2][level][4]);
        if (receiver.health == receiver.maxHealth)
        {
            receiver.health = maxHealth;
        }
        receiver.maxHealth = maxHealth;
    }
}
