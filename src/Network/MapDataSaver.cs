using System.Linq;
using System.Text.Json;
using NordaVel.NetworkInterface;
using NordaVel.Structs;
using UnityEngine;

/// <summary>
/// Saves the player's changes to the village on the server, once the village has loaded.
/// </summary>
public class MapDataSaver : MonoBehaviour
{
    public static MapDataSaver instance;

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// Posts the change as an EData of its type whose data is the building type and numbers as JSON,
    /// e.g. {"objID":3,"numIDs":[1,2]}. Saves go one after another.
    /// </summary>
    public void UpdateData(MelvizoBuildingData data, EType type)
    {
        if (!MainApp.m_mainApp.userCanInitiateSaveCall)
        {
            return;
        }
        WWWForm form = new WWWForm();
        form.AddField(SDF.deviceId, DataManager.getInstance().DeviceID);
        EData eData = new EData { type = type, url = EUrlType.SaveLoadMap };
        eData.data = JsonSerializer.Serialize(new { data.objID, numIDs = data.numIDs.Select(id => id.numberID) });
        ServerConnector.wwwAsync(new ServerRequestData(ServerCallType.Sync, ServerUrls.url_saveLoadMap, form, null, false, ServerCallPriority.Normal, null), eData);
    }
}
