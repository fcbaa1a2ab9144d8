using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class VillageTapTests : Scene
{
    private static BuildingController Building(BuildingsID id)
    {
        return BuildingManager.Instance.GetBuildingWithId(id)[0];
    }

    /// <summary>The call-out manager with a "Collection" bubble over each building, as the scene holds them.</summary>
    private static CallOutManager CallOuts(params BuildingController[] buildings)
    {
        CallOutManager manager = new GameObject("CallOutManager").AddComponent<CallOutManager>();
        foreach (BuildingController building in buildings)
        {
            Child(manager.gameObject, "Collection").AddComponent<Callout>().CurrentBuilding = building;
        }
        return manager;
    }

    /// <summary>The numIDs of each CollectResources update the server got, once it has the count asked for.</summary>
    private List<int[]> CollectUpdates(int count)
    {
        IEnumerable<string> updates = null;
        Assert.True(VillageScene.RunUntil(() => (updates = server.Saved.Select(form => form["edata"]).Where(e => e.Contains("\"CollectResources\""))).Count() == count));
        return updates.Select(e => JsonDocument.Parse(JsonDocument.Parse(e).RootElement.GetProperty("data").GetString()).RootElement)
            .Select(data => data.GetProperty("numIDs").EnumerateArray().Select(id => id.GetInt32()).ToArray()).ToList();
    }

    [Fact]
    public void CollectAllJob()
    {
        LoadVillage();
        RunFrames(1);
        BuildingController woodGenerator = Building(BuildingsID.WoodGenerator);
        CallOuts(woodGenerator, Building(BuildingsID.FlourGenerator)).collectAllResource((int)BuildingsID.WoodGenerator);

        Assert.Equal(0, woodGenerator.GetComponent<CollectorBuilding>().currentResource[0]);
        Assert.Equal(100, Building(BuildingsID.FlourGenerator).GetComponent<CollectorBuilding>().currentResource[0]);
        Assert.Equal(new[] { "1700", "1100" }, HUD.instance.resourceLabels.Take(2).Select(label => label.text));
        Assert.Equal(new[] { 1 }, CollectUpdates(1).Single());
    }

    [Fact]
    public void CollectSendsOnlyTheNumIDsThatCollected()
    {
        LoadVillage();
        RunFrames(1);
        GameObject emptyGenerator = new GameObject("Building_3_2");
        BuildingController second = emptyGenerator.AddComponent<BuildingController>();
        second.baseProperty.unitID = (int)BuildingsID.WoodGenerator;
        second.baseProperty.numberID = 2;
        emptyGenerator.AddComponent<CollectorBuilding>();
        CallOutManager manager = CallOuts(Building(BuildingsID.WoodGenerator), second);

        manager.collectAllResource((int)BuildingsID.WoodGenerator);
        manager.collectAllResource((int)BuildingsID.WoodGenerator);
        List<int[]> updates = CollectUpdates(2);
        Assert.Equal(new[] { 1 }, updates[0]);
        Assert.Empty(updates[1]);
    }

    private static BuildingController Tap(int x, int y)
    {
        return ((VillageController)BaseController.instance).getBuildingOnPosition(new Vector2(x * 32 + 16, y * 32 + 16));
    }

    [Fact]
    public void VillageTapJob()
    {
        LoadVillage();
        BuildingController townHall = Building(BuildingsID.kMillitaryHeadquartor);
        Assert.Same(townHall, Tap(20, 20));
        Assert.True(townHall.isSelected);

        BuildingController storage = Building(BuildingsID.kDarkOilStorage);
        Assert.Same(storage, Tap(20, 14));
        Assert.Equal((false, true), (townHall.isSelected, storage.isSelected));
    }

    [Fact]
    public void AnEmptyTileDeselectsAndTheSameBuildingTwiceStaysSelected()
    {
        LoadVillage();
        BuildingController townHall = Building(BuildingsID.kMillitaryHeadquartor);
        Tap(20, 20);
        Assert.Same(townHall, Tap(20, 20));
        Assert.True(townHall.isSelected);

        Assert.Null(Tap(0, 0));
        Assert.False(townHall.isSelected);
        Assert.Null(((VillageController)BaseController.instance).building);
    }
}
