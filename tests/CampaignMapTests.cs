/*
 * Drives the single-player campaign map screen through frames and taps, then checks what it shows
 * and what an attack sets up. OpenMap loads the village, feeds MapDataLoader two chapters written
 * as JSON, and assembles the screen's objects by hand. Each test then calls RunFrames so the loot
 * panel's tween and the scroll view can settle; a background tap made before then is expected to
 * do nothing. Results are read from the shared singletons AttackDataManager, DataManager,
 * SceneLoader and UIConstants, and the scene load is caught by replacing EngineHost.sceneBuilder.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CampaignMapTests : Scene
{
    /// <summary>
    /// Up is where the loot panel rests once shown and Down is where it starts and returns after a
    /// background tap; they are the tween's two ends set in OpenMap.
    /// </summary>
    private static readonly Vector3 Up = new Vector3(0, -360, 0), Down = new Vector3(0, -430, 0);
    private MelvizoSinglePlayerMapController map;
    private MelvizoSinglePlayerMapObject[] missions;

    [Fact]
    public void MapShowsMissionsScrollsToTheCurrentOneAndTakesTaps()
    {
        // With two maps won, missions[2] (map 3) is the current one, so the loot shows 300 and 150
        // (100 and 50 per map number), and missions[3] (map 4) is locked.
        OpenMap(2);
        RunFrames(1);
        MelvizoSinglePlayerMapObject done = missions[0], current = missions[2], locked = missions[3];
        Assert.Equal("MissionStar_1", done.missionImage.spriteName);
        // Map 1 has 1 + 1 % 3 = 2 stars won, so two of its three grey stars turn yellow.
        Assert.Equal(new[] { "YellowStar", "YellowStar", "GreyStar" }, done.stars.Select(s => s.spriteName));
        Assert.False(done.IsAttackButtonActive());
        Assert.Equal("defeatFlag", current.missionImage.spriteName);
        Assert.True(current.IsAttackButtonActive());
        Assert.Equal("findmatch", current.attackButton.GetComponent<UISprite>().spriteName);
        Assert.False(current.missionName.gameObject.activeSelf);
        Assert.True(locked.IsMissionLocked());
        Assert.False(locked.starContainer.activeSelf || locked.IsAttackButtonActive());
        Assert.Equal("MissionStar_0", locked.missionImage.spriteName);
        Assert.Equal(("300", "150"), (map.stoneCount.text, map.elixerCount.text));
        // After one frame the scroll view has not moved and is still disabled; the eight frames
        // below let it reach -300 and let the loot panel reach Up.
        Assert.Equal(0f, map.scrollView.transform.localPosition.y);
        Assert.False(map.scrollView.enabled);

        RunFrames(8);
        Assert.Equal(Up, map.lootInfoBackGround.transform.localPosition);
        Assert.Equal(-300f, map.scrollView.transform.localPosition.y);
        Assert.True(map.scrollView.enabled);

        // Tapping a won mission moves the attack button to it and shows map 1's loot, 100 and 50.
        map.SinglePlayerMapObjectClicked(done);
        Assert.True(done.IsAttackButtonActive());
        Assert.False(current.IsAttackButtonActive());
        Assert.Equal(("100", "50"), (map.stoneCount.text, map.elixerCount.text));

        map.OnBackgroundClicked();
        // Two frames after the background tap the selection is cleared, the name shows again and
        // the panel is back at Down.
        RunFrames(2);
        Assert.False(done.IsAttackButtonActive());
        Assert.True(done.missionName.gameObject.activeSelf);
        Assert.Equal(Down, map.lootInfoBackGround.transform.localPosition);

        string loaded = null;
        // Records the scene name the game asks for instead of building that scene.
        EngineHost.sceneBuilder = name => loaded = name;
        // The mission is tapped first, then its attack button, and the results are checked one
        // frame later.
        map.SinglePlayerMapObjectClicked(current);
        map.SinglePlayerAttackClicked(current, current.attackButton);
        RunFrames(1);
        AttackDataManager attack = AttackDataManager.getInstance();
        Assert.Same(attack.singlePlayerChapterData[0], attack.selectedChapter);
        // Map 3 gives house index and map id 3, owner 5000 + 3 = 5003 and cost 10 × 3 = 30.
        Assert.Equal((3, 3), (attack.SelectedHouseIndex, attack.SelectedSinglePlayerMapID));
        Assert.Equal(5003, DataManager.getInstance().OtherVillageData._userId);
        Assert.Equal(30, DataManager.getInstance().currentSinglePlayerMapCost);
        Assert.Equal(CurrentScene.AttackScene, SceneLoader.Instance.myCurrentScene);
        Assert.Equal(CurrentScene.AttackScene, UIConstants.currentScene);
        Assert.Equal("AttackScene", loaded);
    }

    [Fact]
    public void MapPulledBackInsideItsBoundsTakesTapsOnceTheSpringArrives()
    {
        OpenMap(0);
        RunFrames(9);
        Assert.Equal(0f, map.scrollView.transform.localPosition.y);
        Assert.True(map.scrollView.enabled);

        map.OnBackgroundClicked();
        Assert.False(missions[0].IsAttackButtonActive());
    }

    [Fact]
    public void MissionOver25AttacksInChapter2()
    {
        // With 25 won, chapter 1 (maps 1 to 25) is completed and the current mission is map 26,
        // the first of chapter 2, so the attack selects the second chapter.
        OpenMap(25);
        RunFrames(1);
        Assert.True(missions[25].IsAttackButtonActive());

        map.SinglePlayerAttackClicked(missions[25], missions[25].attackButton);

        AttackDataManager attack = AttackDataManager.getInstance();
        Assert.Same(attack.singlePlayerChapterData[1], attack.selectedChapter);
        Assert.Equal((26, 26), (attack.SelectedHouseIndex, attack.SelectedSinglePlayerMapID));
    }

    [Fact]
    public void LockedMissionShowsItsLootButNoAttackButton()
    {
        OpenMap(2);
        RunFrames(1);

        // missions[3] is map 4, not yet open, so no attack button shows anywhere, but its loot of
        // 400 and 200 does.
        map.SinglePlayerMapObjectClicked(missions[3]);

        Assert.All(missions, m => Assert.False(m.IsAttackButtonActive()));
        Assert.Equal(("400", "200"), (map.stoneCount.text, map.elixerCount.text));
    }

    [Fact]
    public void BackgroundTapBeforeTheSpringArrivesDoesNothing()
    {
        OpenMap(2);
        RunFrames(1);

        // This tap comes one frame in, before the panel and scroll view settle, so the current
        // mission stays selected and the panel still reaches Up.
        map.OnBackgroundClicked();
        RunFrames(8);

        Assert.True(missions[2].IsAttackButtonActive());
        Assert.Equal(Up, map.lootInfoBackGround.transform.localPosition);
    }

    [Fact]
    public void TapsDuringTheTutorialAreIgnored()
    {
        OpenMap(2);
        // The tutorial exists before the map's first frame; the test expects it to put an
        // indicator on the attack button's first child and to block taps on other missions and on
        // the background.
        new GameObject("Tutorial").AddComponent<TutorialController>();
        RunFrames(9);
        Assert.NotNull(missions[2].attackButton.transform.GetChild(0).GetComponent<TutorialTaskIndicator>());

        map.SinglePlayerMapObjectClicked(missions[0]);
        map.OnBackgroundClicked();
        Assert.True(missions[2].IsAttackButtonActive());
        Assert.False(missions[0].IsAttackButtonActive());
        Assert.Equal("300", map.stoneCount.text);

        map.SinglePlayerAttackClicked(missions[2], missions[2].attackButton);
        // Attacking the current mission during the tutorial records the tutorial's attack step.
        Assert.True(TutorialController.Instance.attackStepAdded);
    }

    /// <summary>
    /// Loads the village, hands its loader chapters of 25 and 2 missions with the first `won` won,
    /// and builds the campaign map screen as its scene holds it: 27 missions 200 apart in a scroll
    /// view, and the loot panel with its tween.
    /// </summary>
    private void OpenMap(int won)
    {
        // Clearing the chapter data lets RunUntil wait for the village's own load to set it, so
        // the test's chapters parsed below come after that load and replace its data.
        AttackDataManager.getInstance().singlePlayerChapterData = null;
        LoadVillage();
        Assert.True(VillageScene.RunUntil(() => AttackDataManager.getInstance().singlePlayerChapterData != null));
        // Map m is won when m <= won, with 1 + m % 3 stars (map 1: 2, map 2: 3, map 3: 1); its
        // owner is 5000 + m, its cost 10m and its loot 100m and 50m.
        string Map(int m) => $"{{\"mapId\":{m},\"name\":\"M{m}\",\"starsWon\":{(m <= won ? 1 + m % 3 : 0)},\"userId\":{5000 + m},\"cost\":{10 * m},\"loot\":[{100 * m},{50 * m}]}}";
        // A chapter is completed once its last map is won, e.g. chapter 1 (maps 1 to 25) when won
        // is 25 or more.
        string Chapter(int id, int first, int last) => $"{{\"chapterId\":{id},\"isCompleted\":{(won >= last ? 1 : 0)},\"maps\":["
            + string.Join(",", Enumerable.Range(first, last - first + 1).Select(Map)) + "]}";
        MapDataLoader.getInstance().ParseSinglePlayerMapData(("{\"single_map_data\":[" + Chapter(1, 1, 25) + "," + Chapter(2, 26, 27) + "]}").DictionaryFromJson());

        GameObject screen = new GameObject("SinglePlayerMap");
        // The screen stays inactive while its fields are assigned, so its components start only at
        // SetActive(true) below, once every reference is in place.
        screen.SetActive(false);
        map = screen.AddComponent<MelvizoSinglePlayerMapController>();
        map.scrollView = Child(screen, "ScrollView").AddComponent<UIScrollView>();
        // Lower scroll bound; the missions sit from y 0 up to 26 × 200 = 5200.
        map.scrollView.minPosition = new Vector3(0, -6000, 0);
        map.lootInfoBackGround = Child(screen, "LootInfo");
        map.lootInfoBackGround.transform.localPosition = Down;
        // Tweens the panel between its two rests, Up and Down, over half a second.
        TweenPosition tween = map.lootInfoBackGround.AddComponent<TweenPosition>();
        tween.from = Up;
        tween.to = Down;
        tween.duration = 0.5f;
        map.stoneCount = Child(map.lootInfoBackGround, "Stone").AddComponent<UILabel>();
        map.elixerCount = Child(map.lootInfoBackGround, "Elixir").AddComponent<UILabel>();
        // Builds 27 missions, the 25 of chapter 1 and the 2 of chapter 2 parsed above.
        missions = Enumerable.Range(0, 27).Select(i => Mission(map.scrollView.gameObject, i)).ToArray();
        map.singlePlayerMapObjects = missions;
        screen.SetActive(true);
    }

    private static MelvizoSinglePlayerMapObject Mission(GameObject scrollView, int index)
    {
        GameObject node = Child(scrollView, "Mission" + (index + 1));
        // Mission index i sits at y = 200i, e.g. missions[2] at 400.
        node.transform.localPosition = new Vector3(0, 200 * index, 0);
        MelvizoSinglePlayerMapObject mission = node.AddComponent<MelvizoSinglePlayerMapObject>();
        // Mission number index + 1 lines up with map id index + 1 in the parsed data.
        mission.singlePlayerMission = (SiglePlayerMissionEnum)(index + 1);
        mission.missionName = Child(node, "Name").AddComponent<UILabel>();
        mission.missionImage = Child(node, "Image").AddComponent<UISprite>();
        mission.overlayMissionImage = Child(node, "Overlay").AddComponent<UISprite>();
        mission.starContainer = Child(node, "Stars");
        mission.stars = Enumerable.Range(0, 3).Select(s => Child(mission.starContainer, "Star" + s).AddComponent<UISprite>()).ToArray();
        // All stars start grey so the test can see which ones the map turns yellow.
        foreach (UISprite star in mission.stars)
        {
            star.spriteName = "GreyStar";
        }
        mission.missionButton = Child(node, "Button").AddComponent<UIButton>();
        GameObject attack = Child(node, "Attack");
        // The attack button carries a sprite whose name the map sets, findmatch for the current
        // mission.
        attack.AddComponent<UISprite>();
        mission.attackButton = attack.AddComponent<UIButton>();
        return mission;
    }
}
