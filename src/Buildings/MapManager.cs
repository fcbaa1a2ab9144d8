using UnityEngine;

/// <summary>
/// Puts objects on the village map.
/// </summary>
public class MapManager : Singleton<MapManager>
{
    /// <summary>
    /// Places a decoration of the id on the tile as a building named objectName, listed with the
    /// other buildings. prefabName names its look, which nothing here draws.
    /// </summary>
    public BuildingController AddDecorationToCanvas(TileCord tile, string prefabName, string objectName, int id)
    {
        GameObject decoration = new GameObject(objectName);
        decoration.transform.position = new Vector3(tile.x, 0f, tile.y);
        BuildingController building = decoration.AddComponent<BuildingController>();
        building.baseProperty.unitID = id;
        Singleton<BuildingManager>.Instance.AddBuilding(building);
        return building;
    }
}
