/*
 * Runs the game against a local server and prints what the village shows. It sets the server and
 * ping addresses and a temp data folder, routes scene building to VillageScene.Build, then loads
 * the village scene. It waits twice through VillageScene.RunUntil, and exits with 1 if either wait
 * times out and 0 after printing.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the server stand-in, points the game at it, loads the village scene and prints what the
/// game shows.
/// </summary>
public static class Program
{
    public static int Main()
    {
        // The server is disposed when this block ends, both after printing and after the failure
        // return.
        using (var server = new GameServer.GameServer())
        {
            ServerUrls.server = server.Url;
            ServerUrls.pingAddress = "127.0.0.1";
            EngineHost.persistentDataPath = Path.Combine(Path.GetTempPath(), "village-example");
            EngineHost.sceneBuilder = VillageScene.Build;
            SceneManager.LoadScene(CurrentScene.VillageScene.ToString());

            // Both waits always run, each with its own 10 s default limit, so a failed first wait
            // can still take up to another 10 s before returning 1.
            bool loaded = VillageScene.RunUntil(() => !SceneLoader.Instance.firstLoad);
            bool packets = VillageScene.RunUntil(() => AttackDataManager.getInstance().singlePlayerChapterData != null && HUD.instance.giftCallOut.activeSelf);
            if (!loaded || !packets)
            {
                Console.WriteLine("The village did not load from " + server.Url);
                return 1;
            }
            Print();
        }
        return 0;
    }

    private static void Print()
    {
        MapDataLoader loader = MapDataLoader.getInstance();
        SceneData scene = BaseController.instance.sceneData;
        Console.WriteLine("Player " + loader.getMyUserId() + ", town hall level " + MapDataLoader.getTownhallLevel());
        Console.WriteLine("Resources (wood, flour, hay): " + string.Join(", ", scene.resources));
        // Seconds divided by 60 give minutes for display, so 5400 s shows as 90 min.
        Console.WriteLine("Coins: " + scene.coins + ", shield: " + scene.shieldSeconds / 60 + " min");
        UILabel[] labels = HUD.instance.resourceLabels;
        // Indices 0, 1 and 2 follow the wood, flour, hay order in which VillageScene.BuildHud
        // fills resourceLabels.
        Console.WriteLine("HUD: wood " + labels[0].text + ", flour " + labels[1].text + ", hay " + labels[2].text + ", coins " + HUD.instance.coinsLabel.text);
        Console.WriteLine("Buildings:");
        // The lists are indexed by unit id, so buildings print grouped by ascending unit id, and
        // each group keeps the order its buildings were added.
        foreach (BuildingController building in BuildingManager.Instance.buildings.SelectMany(list => list))
        {
            TileCord tile = TileMap.instance.getGridCoordinate(building.transform.position);
            // An id that BuildingsID does not name prints as its number.
            Console.WriteLine("  " + (BuildingsID)building.baseProperty.unitID + " #" + building.baseProperty.numberID
                + " level " + building.baseProperty.level + " on tile " + tile.x + "," + tile.y);
        }
        HUD hud = HUD.instance;
        // Dividing by 3600 turns seconds into hours, so 7200 shows as 2 h.
        Console.WriteLine("Daily gift call-out: " + hud.giftLabel.text + " (next gift in " + DataManager.getInstance().nextDayGiftTime / 3600 + " h)");
        // The defence alert is checked first, so when both alerts are active this reports a raid.
        Console.WriteLine("Battle log alert: " + (hud.defenceLogAlert.activeSelf ? "you were raided" : hud.attackLogAlert.activeSelf ? "your attacks" : "none"));
        foreach (ReportData report in UIConstants._defenseData)
        {
            Console.WriteLine("  Defence against " + report.opponentName + ": lost " + string.Join(", ", report.resources) + ", " + report.stars + " stars");
        }
        foreach (ReportData report in UIConstants._attackData)
        {
            Console.WriteLine("  Attack on " + report.opponentName + ": took " + string.Join(", ", report.resources) + ", " + report.stars + " stars");
        }
        Console.WriteLine("Campaign chapters:");
        foreach (SinglePlayerChapterData chapter in AttackDataManager.getInstance().singlePlayerChapterData)
        {
            // A completed chapter reads completed even if it is also locked.
            Console.WriteLine("  Chapter " + chapter.chapterId + ": " + (chapter.isCompleted > 0 ? "completed" : chapter.isLocked ? "locked" : "open")
                + ", missions " + string.Join(", ", chapter.SinglePlayerMapID.Select(m => m.name + " " + m.starsWon + "*")));
        }
    }
}
