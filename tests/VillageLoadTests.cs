/*
 * Tests loading the village from the server object and how server replies are parsed. This covers
 * the load request and resulting scene data, first-load gifts, reports and chapters, achievements,
 * and the screens shown for under-attack, no-gem and no-opponent replies. It also covers saved
 * village data, the saved device ID, chapter locking, raid alerts and achievement unlocks held
 * back outside the village. Tests start a village by name with LoadVillage or BuildVillage. Where
 * replies arrive over frames, they poll with VillageScene.RunUntil before asserting; otherwise
 * they call the MapDataLoader parse methods directly with hand-written JSON.
 */
using System.Collections.Generic;
using System.Linq;
using NordaVel.NetworkInterface;
using NordaVel.Structs;
using UnityEngine;
using Xunit;

public class VillageLoadTests : Scene
{
    /// <summary>
    /// Turns true once all three first-load replies are applied: the chapter list is set and both
    /// the gift and defence-log call-outs are shown.
    /// </summary>
    private static bool FirstLoadPacketsArrived()
    {
        return AttackDataManager.getInstance().singlePlayerChapterData != null && HUD.instance.giftCallOut.activeSelf && HUD.instance.defenceLogAlert.activeSelf;
    }

    [Fact]
    public void VillageLoadsFromTheServer()
    {
        LoadVillage("default");

        // The first form the server received is the load request, sent as a first load.
        Dictionary<string, string> form = server.Received[0];
        Assert.Equal(("saveLoadMap", "default", "lum", "1", "1"), (form["path"], form["deviceId"], form["type"], form["languageId"], form["firstLoad"]));
        Assert.Contains("\"LoadMap\"", form["edata"]);
        Assert.Equal("1001", MapDataLoader.getInstance().getMyUserId());
        Assert.Equal("default", DataManager.getInstance().DeviceID);
        Assert.Equal(3, MapDataLoader.getTownhallLevel());
        SceneData scene = BaseController.instance.sceneData;
        Assert.Equal(new[] { 1500, 1100, 300 }, scene.resources);
        Assert.Equal(250, scene.coins);
        // The check uses a range rather than exactly 3600 because some seconds may pass while the
        // village loads.
        Assert.InRange(scene.shieldSeconds, 3590, 3600);
        // buildings holds one list per building type, so the total sums all the lists.
        Assert.Equal(8, BuildingManager.Instance.buildings.Sum(list => list.Count));
        // The first building's server data repeats the three resource amounts above.
        Assert.Equal("1500,1100,300", BuildingManager.Instance.buildings[0][0].baseProperty.serverBuildingData);
        Assert.False(HUD.instance.loadingScreen.activeSelf);
        Assert.True(MainApp.m_mainApp.userCanInitiateSaveCall);
    }

    [Fact]
    public void FirstLoadBringsGiftsReportsAndChapters()
    {
        LoadVillage();
        Assert.True(VillageScene.RunUntil(FirstLoadPacketsArrived));

        Assert.Equal(7, DataManager.getInstance().giftsStaticData.gifts.Count);
        UserGiftData gift = MapDataLoader.getInstance().serverDataComplete.serverMetaData_s.myCurrentGift;
        Assert.Equal((300, 2, 2), (gift.amount, gift.index, gift.type));
        Assert.Equal(7200, DataManager.getInstance().nextDayGiftTime);
        Assert.Equal("300", HUD.instance.giftLabel.text);
        Assert.Equal("Bheem", UIConstants._defenseData.Single().opponentName);
        Assert.Equal(1, PlayerPrefs.GetInt("ReportAlertType"));
        Assert.True(HUD.instance.defenceLogAlert.activeSelf);
        // In the default reply, only the third chapter is locked.
        Assert.Equal(new[] { false, false, true }, AttackDataManager.getInstance().singlePlayerChapterData.Select(c => c.isLocked));
    }

    [Fact]
    public void AchievementsAreListedUnlockedAndClaimed()
    {
        LoadVillage();
        MapDataLoader loader = MapDataLoader.getInstance();
        loader.ParseAllAchievementsData("{\"data\":{\"pds\":[\"2151\",\"1030\"]}}");
        List<AchievementData> achievements = loader.serverDataComplete.serverUserProfileData_s.allAchievementData;
        Assert.Equal((2, 15, true), (achievements[0].level, achievements[0].currentValue, achievements[0].isClaimable));
        Assert.True(HUD.instance.achievementAlert.activeSelf);

        // The unlock for id 2 lands on achievements[1] and opens an AchievementCompleted popup.
        loader.ParseAchievementUnlockedData(new List<MelvizoAchievementData> { new MelvizoAchievementData { id = 2, level = 2, currentvalue = 7, isClaimable = 1 } });
        Assert.Equal((1, 7, true), (achievements[1].level, achievements[1].currentValue, achievements[1].isClaimable));
        AchievementCompleted completed = Object.FindObjectOfType<AchievementCompleted>();
        Assert.Equal((1, 1), (completed.level, completed.index));

        bool claimed = false;
        var claim = new MelvizoBuildingData { action = () => claimed = true };
        // With no AchievementDetails object in the scene, the claim reply leaves the callback
        // uncalled. Once one exists, the same reply calls it and updates achievements[0].
        loader.ParseAfterClaimedAchievementData(new MelvizoAchievementData { id = 1, pds = "3160" }, claim);
        Assert.False(claimed);
        new GameObject("AchievementDetails").AddComponent<AchievementDetails>();
        loader.ParseAfterClaimedAchievementData(new MelvizoAchievementData { id = 1, pds = "3160" }, claim);
        Assert.True(claimed);
        Assert.Equal((3, 16, false), (achievements[0].level, achievements[0].currentValue, achievements[0].isClaimable));
    }

    [Fact]
    public void VillageUnderAttackOpensTheCurrentAttackScreen()
    {
        BuildVillage("under-attack");
        Assert.True(VillageScene.RunUntil(() => Object.FindObjectOfType<CurrentAttackScript>()));

        CurrentAttackScript screen = Object.FindObjectOfType<CurrentAttackScript>();
        Assert.Equal("2002", screen.userLabel.text);
        // lockTime is expected between 94 and 95, which allows for the frames run while waiting.
        Assert.InRange(screen.lockTime, 94f, 95f);
        Assert.True(SceneLoader.Instance.firstLoad);
    }

    [Fact]
    public void InsufficientResourcesShowTheNoGemText()
    {
        BuildVillage("no-gems");
        Assert.True(VillageScene.RunUntil(() => Object.FindObjectOfType<PopUpDetails>()));

        Assert.Equal(UIFunctions.GetTextDataFromKey("NoGem"), Object.FindObjectOfType<PopUpDetails>().messageLabel.text);
        // The key must map to text other than itself, so that the first assert checks a translated
        // message and not the bare key.
        Assert.NotEqual("NoGem", UIFunctions.GetTextDataFromKey("NoGem"));
    }

    [Fact]
    public void NoOpponentReturnsToTheVillageWithItsMessage()
    {
        BuildVillage("no-opponent");
        // firstLoad turning false marks the return to the village scene.
        Assert.True(VillageScene.RunUntil(() => !SceneLoader.Instance.firstLoad));

        Assert.Equal("No opponent found this time. Please try after some time", Object.FindObjectOfType<PopUpDetails>().messageLabel.text);
        Assert.Equal(CurrentScene.VillageScene, SceneLoader.Instance.myCurrentScene);
        Assert.Equal("1001", MapDataLoader.getInstance().getMyUserId());
    }

    [Fact]
    public void SavedDataOfTheSamePlayerIsUsedWithoutTheServer()
    {
        // The default village is stored with its user ID changed to 1002, so the ID after loading
        // shows that the saved copy was used rather than the server's reply.
        string village = System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "GameServerData", "villages", "default.json"));
        PlayerPrefs.SetString("local_none", village.Replace("1001", "1002"));
        PlayerPrefs.SetString("tutorial_player_jid", "no-opponent");
        BuildVillage("no-opponent");
        Assert.True(VillageScene.RunUntil(() => !SceneLoader.Instance.firstLoad));

        Assert.Equal("1002", MapDataLoader.getInstance().getMyUserId());
        // Unlike the server's no-opponent reply in the previous test, no popup appears.
        Assert.Null(Object.FindObjectOfType<PopUpDetails>());
    }

    [Fact]
    public void DeviceIdFallsBackToTheSavedOne()
    {
        BuildVillage(string.Empty);
        // The saved device ID is written after BuildVillage but before RunUntil advances frames.
        // The load then uses it, as the FriendJid node shows.
        PlayerPrefs.SetString("DeviceID", "under-attack");
        Assert.True(VillageScene.RunUntil(() => Object.FindObjectOfType<CurrentAttackScript>()));
        Assert.Equal("under-attack", MainApp.m_mainApp.CurrentUser.FriendJid.Node);
    }

    [Fact]
    public void ChapterAfterAnUnfinishedOneIsLocked()
    {
        LoadVillage();
        // The bare {"isCompleted":1} entry has no chapterId and is left out of the parsed list,
        // which holds chapters 1 to 5.
        string chapters = "{\"single_map_data\":[" + Chapter(1, 1) + "," + Chapter(2, 1) + "," + Chapter(3, 0) + ",{\"isCompleted\":1}," + Chapter(4, 0) + "," + Chapter(5, 1) + "]}";
        MapDataLoader.getInstance().ParseSinglePlayerMapData(chapters.DictionaryFromJson());

        List<SinglePlayerChapterData> parsed = AttackDataManager.getInstance().singlePlayerChapterData;
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, parsed.Select(c => c.chapterId));
        // Chapter 4 follows the unfinished chapter 3 and is locked. Chapter 5, itself completed,
        // stays unlocked even though chapter 4 is not.
        Assert.Equal(new[] { false, false, false, true, false }, parsed.Select(c => c.isLocked));
    }

    /// <summary>
    /// Builds one chapter object with an empty maps list.
    /// </summary>
    private static string Chapter(int id, int completed)
    {
        return "{\"chapterId\":" + id + ",\"isCompleted\":" + completed + ",\"maps\":[]}";
    }

    [Fact]
    public void RaidAlertTellsAnAttackNewerThanTheDefence()
    {
        LoadVillage();
        // The attack entry's 1765100000 is larger than the defence entry's 1764000000, so the
        // alert type becomes 2 and the attack alert shows instead of the defence one. The
        // one-element defence entry is dropped, leaving a single record.
        string logs = "{\"al\":[[\"7\",\"A\",1765100000,1,2,3,1]],\"dl\":[[\"8\",\"D\",1764000000,1,2,3,1],[\"bad\"]]}";
        MapDataLoader.getInstance().ParseFightingLogsData(logs.DictionaryFromJson());

        Assert.Equal(2, PlayerPrefs.GetInt("ReportAlertType"));
        Assert.False(HUD.instance.defenceLogAlert.activeSelf);
        Assert.True(HUD.instance.attackLogAlert.activeSelf);
        Assert.Single(UIConstants._defenseData);
    }

    [Fact]
    public void UnlocksWaitUntilTheVillageIsLoaded()
    {
        LoadVillage();
        MapDataLoader loader = MapDataLoader.getInstance();
        loader.ParseAllAchievementsData("{\"data\":{\"pds\":[\"1000\"]}}");
        // While the current scene is the attack scene, the unlock is held on MainApp and no popup
        // opens.
        UIConstants.currentScene = CurrentScene.AttackScene;
        var unlock = new List<MelvizoAchievementData> { new MelvizoAchievementData { id = 1, level = 2, currentvalue = 5, isClaimable = 1 } };
        loader.ParseAchievementUnlockedData(unlock);
        Assert.Same(unlock, MainApp.m_mainApp.melvizoAchievementData);
        Assert.Null(Object.FindObjectOfType<AchievementCompleted>());

        UIConstants.currentScene = CurrentScene.VillageScene;
        // Back in the village, startTheLoading applies the held unlock: the popup opens, the held
        // list is cleared, and achievement id 1, at index 0, takes the value 5.
        loader.startTheLoading();
        Assert.True(VillageScene.RunUntil(() => Object.FindObjectOfType<AchievementCompleted>()));
        Assert.Null(MainApp.m_mainApp.melvizoAchievementData);
        Assert.Equal(5, loader.serverDataComplete.serverUserProfileData_s.allAchievementData[0].currentValue);
    }
}
