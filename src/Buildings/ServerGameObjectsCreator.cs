using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the village that the server sent: one BuildingController for each building, placed on its
/// tile (see TileMap). onCreateDone runs once all are built, a frame later.
/// </summary>
public class ServerGameObjectsCreator : MonoBehaviour
{
    public Action onCreateDone;

    public void startCreating(bool createAttackBuildings)
    {
        StartCoroutine(CreateBuildings());
    }

    private IEnumerator CreateBuildings()
    {
        yield return null;
        foreach (Dictionary<string, object> data in MapDataLoader.getInstance().getGameObjectsToCreate().buildings)
        {
            CreateBuilding(data);
        }
        if (onCreateDone != null)
        {
            onCreateDone();
        }
    }

    private BuildingController CreateBuilding(Dictionary<string, object> data)
    {
        int unitId = Convert.ToInt32(data["unitId"]);
        int numId = Convert.ToInt32(data["numId"]);
        GameObject building = new GameObject("Building_" + unitId + "_" + numId);
        building.transform.position = new Vector3(Convert.ToSingle(data["x"]), 0f, Convert.ToSingle(data["y"]));
        BuildingController controller = building.AddComponent<BuildingController>();
        controller.baseProperty.unitID = unitId;
        controller.baseProperty.numberID = numId;
        controller.baseProperty.level = Convert.ToInt32(data["level"]);
        controller.baseProperty.serverState = data.ContainsKey("state") ? Convert.ToInt32(data["state"]) : 0;
        controller.baseProperty.serverBuildingData = data.ContainsKey("data") ? (string)data["data"] : string.Empty;
        Singleton<BuildingManager>.Instance.AddBuilding(controller);
        return controller;
    }
}
