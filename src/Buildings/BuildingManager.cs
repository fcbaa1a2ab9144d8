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

    /// <summary>
    /// Lists the building; in the village it is also recorded on its tile, where a tap finds it.
    /// </summary>
    public void AddBuilding(BuildingController building)
    {
        buildings[building.baseProperty.unitID].Add(building);
        VillageController village = BaseController.instance as VillageController;
        if (village)
        {
            TileCord tile = TileMap.instance.getGridCoordinate(building.transform.position);
            village.buildingsOnTiles[tile.x, tile.y] = building;
        }
    }

    public List<BuildingController> GetBuildingWithId(BuildingsID id)
    {
        return buildings[(int)id];
    }

    /// <summary>
    /// The storages among the buildings of that id, in a list of their own.
    /// </summary>
    public List<BuildingController> GetStorageBuildingsWithId(BuildingsID id)
    {
        return buildings[(int)id].FindAll(building => building.storageBuilding != null);
    }

    /// <summary>
    /// Shows the upgrade arrow on each building whose next level the player can pay for. That level's
    /// row of the building table holds its cost in column 5 and the cost's resource type in column 6.
    /// </summary>
    public void SetUpgradeArrow()
    {
        List<List<List<string>>> table = Constant.CSVBuildingData;
        foreach (List<BuildingController> list in buildings)
        {
            foreach (BuildingController building in list)
            {
                int unit = building.baseProperty.unitID + 2, next = building.baseProperty.level + 1, cost;
                List<string> row = unit < table.Count && next < table[unit].Count ? table[unit][next] : null;
                building.upgradeArrowShown = row != null && row.Count > 6 && int.TryParse(row[5], out cost)
                    && Singleton<ResourceManager>.Instance.IsResourceAvailable((ResourceType)Convert.ToInt32(row[6]), cost);
            }
        }
    }
}
