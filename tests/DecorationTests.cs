/*
 * Parses decoration entries made of comma-separated fields into building data, places them on the
 * loaded village map and serialises them back. Placing needs LoadVillage first, because the placed
 * building is found through the building manager and the village's tile grid.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class DecorationTests : Scene
{
    [Fact]
    public void ParsedDecorationsStandOnTheirTiles()
    {
        LoadVillage();
        // Each entry reads as id, a second field, x and y, so "100,1,5,6" becomes Building_100 at
        // x 5, z 6.
        List<BuildingObjectData> decorations = DecorationManager.parseDecorationDictionary(new List<object> { "100,1,5,6", "105,2,7,8" });
        foreach (BuildingObjectData data in decorations)
        {
            DecorationManager.Instance.AddDecorationOnMap(data.unitId, new TileCord(data.x, data.y));
        }

        BuildingController flag = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kDecorationStart)[0];
        BuildingController natraj = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kDecoration_NatrajStone)[0];
        Assert.Equal(("Building_100", 5f, 6f), (flag.name, flag.transform.position.x, flag.transform.position.z));
        Assert.Equal(("Building_105", 7f, 8f), (natraj.name, natraj.transform.position.x, natraj.transform.position.z));
        // The village's tile grid holds the placed building at its x and y.
        Assert.Same(natraj, ((VillageController)BaseController.instance).buildingsOnTiles[7, 8]);
    }

    /// <summary>
    /// A fifth field survives parsing but is dropped on serialising, and the other entry
    /// round-trips unchanged.
    /// </summary>
    [Theory]
    [InlineData("100,1,5,6", "100,1,5,6")]
    [InlineData("106,12,39,0,9", "106,12,39,0")]
    public void ADecorationListSurvivesParseAndSerialise(string entry, string serialised)
    {
        List<BuildingObjectData> parsed = DecorationManager.parseDecorationDictionary(new List<object> { entry, "101,2,3,4" });
        Assert.Equal(new List<object> { serialised, "101,2,3,4" }, DecorationManager.serialiseDecorationsListFormat(parsed, 0));
    }

    [Fact]
    public void AnEntryWithFewerThanFourFieldsThrows()
    {
        // A short entry throws from indexing rather than being skipped, so it fails the whole
        // list.
        Assert.Throws<IndexOutOfRangeException>(() => DecorationManager.parseDecorationDictionary(new List<object> { "100,1,5" }));
    }

    [Fact]
    public void AnIdWithNoCasePlacesNothing()
    {
        LoadVillage();
        // Id 107 places no building: the call returns null and the tile stays empty.
        Assert.Null(DecorationManager.Instance.AddDecorationOnMap(107, new TileCord(5, 6)));
        Assert.Null(((VillageController)BaseController.instance).buildingsOnTiles[5, 6]);
    }
}
