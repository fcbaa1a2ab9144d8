/*
 * Tests the village's collect and tap handling: collecting from generators through the call-out
 * manager, the CollectResources updates saved to the server, and selecting buildings by tapping
 * tiles. Helpers fetch the first building of a type, tap the middle of a tile, and read numIDs out
 * of the saved updates.
 */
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

    /// <summary>The loaded village's call-out manager, once its generators have started and made their call-outs.</summary>
    private CallOutManager LoadCallOuts()
    {
        LoadVillage();
        RunFrames(1);
        return Object.FindObjectOfType<CallOutManager>();
    }

    /// <summary>The numIDs of each CollectResources update the server got, once it has the count asked for.</summary>
    private List<int[]> CollectUpdates(int count)
    {
        IEnumerable<string> updates = null;
        // Polls until exactly count CollectResources saves are seen. Each edata is JSON whose data
        // property is itself a JSON string, so it is parsed twice to reach numIDs.
        Assert.True(VillageScene.RunUntil(() => (updates = server.Saved.Select(form => form["edata"]).Where(e => e.Contains("\"CollectResources\""))).Count() == count));
        return updates.Select(e => JsonDocument.Parse(JsonDocument.Parse(e).RootElement.GetProperty("data").GetString()).RootElement)
            .Select(data => data.GetProperty("numIDs").EnumerateArray().Select(id => id.GetInt32()).ToArray()).ToList();
    }

    [Fact]
    public void CollectAllMovesTheGeneratorsStockIntoTheStorages()
    {
        CallOutManager manager = LoadCallOuts();
        BuildingController woodGenerator = Building(BuildingsID.WoodGenerator);
        manager.collectAllResource((int)BuildingsID.WoodGenerator);

        // Only the wood generator is emptied and the flour generator keeps its 100. The first
        // resource total rises from 1500 to 1700, so 200 moved into storage.
        Assert.Equal(0, woodGenerator.GetComponent<CollectorBuilding>().currentResource[0]);
        Assert.Equal(100, Building(BuildingsID.FlourGenerator).GetComponent<CollectorBuilding>().currentResource[0]);
        Assert.Equal(new[] { "1700", "1100" }, HUD.instance.resourceLabels.Take(2).Select(label => label.text));
        Assert.Equal(new[] { 1 }, CollectUpdates(1).Single());
    }

    [Fact]
    public void CollectSendsOnlyTheNumIDsThatCollected()
    {
        CallOutManager manager = LoadCallOuts();
        manager.collectAllResource((int)BuildingsID.WoodGenerator);
        // The second collect finds nothing left but still sends an update, with an empty numIDs
        // list.
        manager.collectAllResource((int)BuildingsID.WoodGenerator);
        List<int[]> updates = CollectUpdates(2);
        Assert.Equal(new[] { 1 }, updates[0]);
        Assert.Empty(updates[1]);
    }

    private static BuildingController Tap(int x, int y)
    {
        // Points at the middle of the 32-unit cell for tile (x, y); for example, tile (20, 20)
        // gives (656, 656).
        return ((VillageController)BaseController.instance).getBuildingOnPosition(new Vector2(x * 32 + 16, y * 32 + 16));
    }

    [Fact]
    public void ATapSelectsTheBuildingOnItsTile()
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
        // A second tap on the same building keeps it selected rather than toggling it off. An
        // empty tile returns null, deselects the building and clears the controller's building.
        Tap(20, 20);
        Assert.Same(townHall, Tap(20, 20));
        Assert.True(townHall.isSelected);

        Assert.Null(Tap(0, 0));
        Assert.False(townHall.isSelected);
        Assert.Null(((VillageController)BaseController.instance).building);
    }
}
