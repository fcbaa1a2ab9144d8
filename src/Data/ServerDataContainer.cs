/*
 * Fills the profile, timers and building list from the dictionary that DictionaryFromJson
 * produces, where numbers are longs, arrays are List<object> and objects are Dictionary<string,
 * object>. Every key except forceUpdate and remainingTimeToBurn is required; a missing key throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A village as the server sends it under "data": userId, mainObjectLevel, forceUpdate, resources
/// [wood, flour, hay], coins, shieldSeconds, lastLoginTime, remainingTimeToBurn, buildings.
/// </summary>
public class ServerDataContainer
{
    public ProfileData serverUserProfileData_s = new ProfileData();
    public GameMetaData serverMetaData_s = new GameMetaData();
    public GameTimersData serverGameTimersData_s = new GameTimersData();
    public GameObjectsData serverGameObjects_s = new GameObjectsData();
    public GameTroopsData serverGameTroopsData_s = new GameTroopsData();
    public bool isForceUpdate;
    public int mainObjectLevel;
    public object shieldTimerData;
    public object remainingTimeToBurn;

    public void initWithDictionary(Dictionary<string, object> data)
    {
        serverUserProfileData_s._userId = Convert.ToInt32(data["userId"]);
        mainObjectLevel = Convert.ToInt32(data["mainObjectLevel"]);
        // When forceUpdate is present, its value must be a JSON boolean, because the cast to bool
        // throws on a number.
        isForceUpdate = data.ContainsKey("forceUpdate") && (bool)data["forceUpdate"];
        // Builds a new ProfileResources on each call, so amounts from an earlier call are
        // replaced, not added to.
        var resources = new ProfileResources();
        foreach (object amount in (List<object>)data["resources"])
        {
            resources.curResources.Add(Convert.ToInt32(amount));
        }
        resources.curCoins = Convert.ToInt32(data["coins"]);
        serverUserProfileData_s.resources = resources;

        shieldTimerData = data["shieldSeconds"];
        // Turns the relative seconds into an end time: shieldSeconds 3600 means one hour from now.
        serverGameTimersData_s.shieldEndTime = DateTime.UtcNow.AddSeconds(Convert.ToDouble(shieldTimerData));
        serverGameTimersData_s.lastLoginTime = Convert.ToInt64(data["lastLoginTime"]);
        remainingTimeToBurn = data.ContainsKey("remainingTimeToBurn") ? data["remainingTimeToBurn"] : null;

        // Starts a fresh list, so buildings from an earlier call do not pile up.
        serverGameObjects_s = new GameObjectsData();
        foreach (Dictionary<string, object> building in (List<object>)data["buildings"])
        {
            serverGameObjects_s.buildings.Add(building);
        }
    }
}
