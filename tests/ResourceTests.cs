/*
 * Checks ResourceManager against the default village and against hand-built town halls. It covers
 * how wood deposits fill the town hall before the storages, how totals reach the HUD, how coins
 * are spent and converted, and how loot is computed and taken as the town hall loses health. Wood
 * stock is read as the town hall first, then the storages by level. Attack tests add an attack HUD
 * and attack manager after loading, which makes damage update the loot labels and stars.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResourceTests : Scene
{
    /// <summary>The default village, run one frame more: its buildings start and take the loaded totals.</summary>
    private ResourceManager LoadStockedVillage()
    {
        LoadVillage();
        RunFrames(1);
        return ResourceManager.Instance;
    }

    private static BuildingController TownHall()
    {
        return BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
    }

    /// <summary>Wood in the town hall, then in the level 1 and level 2 wood storages.</summary>
    private static int[] WoodStock()
    {
        // Ordering by level puts the level 1 storage (capacity 1500) before the level 2 one
        // (3000), matching the columns of the theory below.
        IEnumerable<int> storages = BuildingManager.Instance.GetBuildingWithId(BuildingsID.WoodStorage)
            .OrderBy(b => b.baseProperty.level).Select(b => b.storageBuilding.currentResource[0]);
        return new[] { TownHall().multiStorageBuilding.resourceValues[0] }.Concat(storages).ToArray();
    }

    private static string[] Labels(UILabel[] labels)
    {
        return labels.Select(label => label.text).ToArray();
    }

    [Fact]
    public void ResourcesAndCoinsAreStoredShownAndSpent()
    {
        ResourceManager manager = LoadStockedVillage();
        Assert.Equal(new[] { "1500", "1100", "300" }, Labels(HUD.instance.resourceLabels));
        Assert.Equal("250", HUD.instance.coinsLabel.text);

        // Worked: the town hall goes from 1500 to 5000, taking 3500. The remaining 2000 splits
        // into 1000 per storage and 0 is returned, so the HUD shows 1500 + 5500 = 7000.
        Assert.Equal(0, manager.UpdateResources(5500, ResourceType.Wood));
        Assert.Equal(new[] { 5000, 1000, 1000 }, WoodStock());
        Assert.Equal("7000", HUD.instance.resourceLabels[0].text);
        Assert.Equal(1000f / 1500f, BuildingManager.Instance.GetBuildingWithId(BuildingsID.WoodStorage)[1].storageBuilding.fillLevel);
        // Wood's maximum is 5000 + 1500 + 3000 = 9500.
        Assert.Equal(new List<int> { 9500, 8000, 2000 }, manager.GetMaxResources());
        Assert.True(manager.IsResourceAvailable(ResourceType.Wood, 7000));
        Assert.False(manager.IsResourceAvailable(ResourceType.Wood, 7001));
        manager.DisplayUpdatedResources();
        Assert.Equal(("Stone:7000", "Amrit:1100"), (manager.resourceWood.text, manager.resourceFlour.text));
        manager.SetTotalAmountForEachResource();
        // The 2000 is the two storages' 1000 each, without the town hall's 5000.
        Assert.Equal(new List<int> { 0, 2000, 0 }, manager.totalAmountOfEachResource);

        // 250 + 50 - 100 = 200, and the spend plays sound effect 4. Converting 1000 wood costs 5
        // coins.
        manager.IncrementCoins(50);
        Assert.True(manager.DecrementCoins(100, true));
        Assert.Equal("200", HUD.instance.coinsLabel.text);
        Assert.Equal(4, SoundHub.getInstance().currentEffect);
        Assert.True(manager.CheckForCoins(200));
        Assert.Equal(5, manager.ConvertResourceToCoins(ResourceType.Wood, 1000));
    }

    [Theory]
    [InlineData(3500, 5000, 0, 0, 0)]
    [InlineData(4501, 5000, 500, 501, 0)]
    [InlineData(8000, 5000, 1500, 3000, 0)]
    [InlineData(10000, 5000, 1500, 3000, 2000)]
    [InlineData(-500, 1000, 0, 0, 0)]
    [InlineData(-1501, 1500, 0, 0, -1501)]
    public void TownHallFillsFirstThenStoragesShareEvenly(int amount, int townHall, int smallStorage, int bigStorage, int notStored)
    {
        ResourceManager manager = LoadStockedVillage();
        Assert.Equal(notStored, manager.UpdateResources(amount, ResourceType.Wood));
        Assert.Equal(new[] { townHall, smallStorage, bigStorage }, WoodStock());
    }

    [Fact]
    public void ALevelZeroStorageLeavesItsShareToTheOtherStorages()
    {
        ResourceManager manager = LoadStockedVillage();
        // With the level 1 storage set to level 0, the 2500 left after the hall's 3500 all goes to
        // the level 2 storage.
        BuildingManager.Instance.GetBuildingWithId(BuildingsID.WoodStorage).First(b => b.baseProperty.level == 1).baseProperty.level = 0;
        Assert.Equal(0, manager.UpdateResources(6000, ResourceType.Wood));
        Assert.Equal(new[] { 5000, 0, 2500 }, WoodStock());
    }

    [Fact]
    public void FullStoragesRefuseADeposit()
    {
        ResourceManager manager = LoadStockedVillage();
        manager.UpdateResources(8000, ResourceType.Wood);
        // Once everything is full, a further 10 is returned in full and no stock changes.
        Assert.Equal(10, manager.UpdateResources(10, ResourceType.Wood));
        Assert.Equal(new[] { 5000, 1500, 3000 }, WoodStock());
    }

    [Fact]
    public void CoinsNeverGoBelowZeroAndAShortSpendOffersTheShop()
    {
        ResourceManager manager = LoadStockedVillage();
        // Spending 251 of 250 fails and leaves the coins as they were. The popup it raises opens
        // the shop when OK is pressed.
        Assert.False(manager.DecrementCoins(251, false));
        Assert.Equal(250, manager.GetCurrentCoins());
        Assert.False(Shop.instance);
        Object.FindObjectOfType<PopUpDetails>().OnOkPressed();
        Assert.True(Shop.instance);

        // A negative amount is stored as zero.
        manager.setCurrentCoins(-5);
        Assert.Equal(0, manager.GetCurrentCoins());
    }

    /// <summary>
    /// Hay converts at 100 to 25 coins, and even zero wood costs 1 coin.
    /// </summary>
    [Theory]
    [InlineData(ResourceType.Hay, 100, 25)]
    [InlineData(ResourceType.Wood, 0, 1)]
    public void ResourcesConvertToCoins(ResourceType type, int amount, int coins)
    {
        ResourceManager manager = new GameObject("ResourceManager").AddComponent<ResourceManager>();
        Assert.Equal(coins, manager.ConvertResourceToCoins(type, amount));
    }

    /// <summary>
    /// Levels 1, 2 and 3 give capacities of 1000, 2500 and 5000, with hay at 0, 500 and 1000. In
    /// the saved stock an empty field reads as 0, and a lone "0" leaves all three at 0.
    /// </summary>
    [Theory]
    [InlineData(3, "1500,1100,300", 5000, 1000, 1500, 1100, 300)]
    [InlineData(1, "120,,45", 1000, 0, 120, 0, 45)]
    [InlineData(2, "0", 2500, 500, 0, 0, 0)]
    public void TownHallCapacityComesFromItsLevelAndItsStockFromItsSavedData(int level, string saved, int capacity, int hayCapacity, int wood, int flour, int hay)
    {
        GameObject building = new GameObject("TownHall");
        BuildingController controller = building.AddComponent<BuildingController>();
        controller.baseProperty.level = level;
        controller.baseProperty.serverBuildingData = saved;
        controller.damageReceiver = building.AddComponent<DamageReceiver>();
        TownHallMultiStorage storage = building.AddComponent<TownHallMultiStorage>();
        // One frame lets the storage start and read the level and saved data set above.
        RunFrames(1);
        Assert.Equal(new[] { capacity, capacity, hayCapacity }, storage.maxResourceCapacity);
        Assert.Equal(new[] { wood, flour, hay }, storage.resourceValues);
    }

    /// <summary>The loaded village stands as the opponent's: an attack HUD and the attack manager.</summary>
    private BuildingController StartAttack()
    {
        AttackHUD hud = new GameObject("AttackHUD").AddComponent<AttackHUD>();
        // Loot labels are in wood, flour, hay order.
        hud.lootLabels = new[] { "Wood", "Flour", "Hay" }.Select(name => Child(hud.gameObject, name).AddComponent<UILabel>()).ToArray();
        new GameObject("AttackManager").AddComponent<AttackManager>();
        return TownHall();
    }

    [Fact]
    public void BattleLootComesFromStoragesAndGeneratorsAndIsSaved()
    {
        ResourceManager manager = LoadStockedVillage();
        StartAttack();
        AttackDataManager attack = AttackDataManager.getInstance();
        attack.SelectedSinglePlayerMapID = 0;
        attack.SelectedHouseIndex = 1;
        // Map 0, house 1 and one multiplayer entry are enough for GetTotalLoot(true) to write into
        // that entry, which gets a fourth value of 0.
        attack.multiPlayerAttackdata.Add(new MultiPlayerMapIdData());

        manager.GetTotalLoot(true);
        // A fifth of the town hall's 1500, 1100, 300, and half of the generators' 200 wood and 100 flour.
        Assert.Equal(new List<int> { 400, 270, 60 }, manager.TotalLoot);
        // 70 % of the total loot, 400 + 270 + 60 = 730.
        Assert.Equal((int)(0.7f * 730), manager.lootForFourthStar);
        Assert.Equal(new[] { 400, 270, 60, 0 }, attack.multiPlayerAttackdata[0].lootAvailable);
        Assert.True(VillageScene.RunUntil(() => server.Saved.Any(form => form["path"] == "saveDefenderMapLoot")));
        Dictionary<string, string> saved = server.Saved.First(form => form["path"] == "saveDefenderMapLoot");
        Assert.Equal(new[] { "1001", "400,270,60" }, new[] { saved["userId"], saved["data"] });
    }

    [Fact]
    public void LootLeavesTheTownHallWithNoAttackHUD()
    {
        ResourceManager manager = LoadStockedVillage();
        manager.GetTotalLoot();

        // Even without an attack HUD, damage takes loot from the town hall's share of 300, 220 and
        // 60: 40 % of it is 120, 88 and 24.
        TownHall().damageReceiver.ApplyDamage(800f);
        Assert.Equal(new List<int> { 280, 182, 36 }, manager.TotalLoot);
    }

    [Fact]
    public void LootLeavesAsTheTownHallFallsAndTheFourthStarComesOnce()
    {
        ResourceManager manager = LoadStockedVillage();
        DamageReceiver townHall = StartAttack().damageReceiver;
        manager.GetTotalLoot();

        // The level 3 town hall's 2000 health: 40 % of it lost takes 40 % of its loot.
        townHall.ApplyDamage(800f);
        Assert.Equal(new[] { "280", "182", "36" }, Labels(AttackHUD.instance.lootLabels));
        Assert.Equal(0, AttackManager.Instance.stars);

        // 800 + 1200 uses up all 2000 health and takes the town hall's whole share, leaving the
        // generators' 100 and 50. The star comes once, and further damage adds none.
        townHall.ApplyDamage(1200f);
        Assert.Equal(new List<int> { 100, 50, 0 }, manager.TotalLoot);
        Assert.Equal(1, AttackManager.Instance.stars);
        townHall.ApplyDamage(200f);
        Assert.Equal(1, AttackManager.Instance.stars);
    }
}
