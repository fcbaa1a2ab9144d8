using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The buildings on the map, listed by unit id.
/// </summary>
public class BuildingManager : Singleton<BuildingManager>
{
    public List<BuildingController>[] buildings;

    public override void Awake()
    {
        base.Awake();
        buildings = new List<BuildingController>[Enum.GetValues(typeof(BuildingsID)).Cast<int>().Max() + 1];
        for (int i = 0; i < buildings.Length; i++)
        {
            buildings[i] = new List<BuildingController>();
        }
    }

    public void AddBuilding(BuildingController building)
    {
        buildings[building.baseProperty.unitID].Add(building);
    }

    public List<BuildingController> GetBuildingWithId(BuildingsID id)
    {
        return buildings[(int)id];
    }
}
