/*
 * Reads one campaign chapter and its missions from a server dictionary. Without chapterId or maps
 * it returns false and changes nothing; isCompleted defaults to 0.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A campaign chapter with its missions.
/// </summary>
public class SinglePlayerChapterData
{
    public int chapterId;
    public int isCompleted;
    public bool isLocked;
    public List<SinglePlayerMapIdData> SinglePlayerMapID = new List<SinglePlayerMapIdData>();

    public bool initWithDictionary(Dictionary<string, object> data)
    {
        if (!data.ContainsKey("chapterId") || !data.ContainsKey("maps"))
        {
            return false;
        }
        chapterId = Convert.ToInt32(data["chapterId"]);
        isCompleted = data.ContainsKey("isCompleted") ? Convert.ToInt32(data["isCompleted"]) : 0;
        // Each map needs mapId, name, starsWon, userId, cost and a loot list of at least two
        // entries, otherwise it throws. Missions are appended to SinglePlayerMapID, which this
        // method does not clear first.
        foreach (Dictionary<string, object> map in (List<object>)data["maps"])
        {
            SinglePlayerMapIdData mission = new SinglePlayerMapIdData();
            mission.mapId = Convert.ToInt32(map["mapId"]);
            mission.name = (string)map["name"];
            mission.starsWon = Convert.ToInt32(map["starsWon"]);
            mission.userId = Convert.ToInt32(map["userId"]);
            mission.cost = Convert.ToInt32(map["cost"]);
            List<object> loot = (List<object>)map["loot"];
            // Keeps only the first two loot amounts and ignores any later entries.
            mission.lootAvailable = new int[] { Convert.ToInt32(loot[0]), Convert.ToInt32(loot[1]) };
            SinglePlayerMapID.Add(mission);
        }
        return true;
    }
}
