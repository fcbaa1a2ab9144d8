/*
 * Tests the air mine trap of the default village: its start-up state and damage, the creature that
 * flies between nearby tiles, how that creature's facing is chosen, how the building table's air
 * and ground flags set the target type, rearming, and hiding. Each test loads a fresh village
 * through LoadTrap, which lets a test change the building before the trap's first frame. Tests
 * wait on frame-driven motion with Until.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TrapTests : Scene
{
    /// <summary>The default village's air mine, changed as given before it starts, then started.</summary>
    private AirMine LoadTrap(Action<BuildingController> beforeStart = null)
    {
        LoadVillage();
        BuildingController building = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kAirMine)[0];
        // The change runs before RunFrames, so the trap's start-up already sees it; the rearm and
        // hiding tests rely on this order.
        beforeStart?.Invoke(building);
        RunFrames(1);
        return building.GetComponent<AirMine>();
    }

    /// <summary>
    /// Checks the condition before each frame, runs at most 200 single frames, and returns a final
    /// check, so a condition that turns true on the last frame still passes. If the condition
    /// already holds, no frame runs.
    /// </summary>
    private static bool Until(Func<bool> condition)
    {
        for (int i = 0; i < 200 && !condition(); i++)
        {
            RunFrames(1);
        }
        return condition();
    }

    [Fact]
    public void AirMineStandsArmedAndStrikesUnitsOnly()
    {
        AirMine trap = LoadTrap();
        BuildingController building = trap.buildingController;
        Assert.Equal((TargetType.Air, true, true), (trap.targetType, trap.isFlying, trap.isArmed));
        // The rearm cost of 200 is the amount the rearm test expects to leave the wood total.
        Assert.Equal((200, 3, 120), (trap.rearmCost, trap.rangedAttacker.maxAttackRange, trap.rangedAttacker.damage));
        Assert.Equal(3, DefenceBuilding.registeredRanges[trap]);
        Assert.True(building.gameObject.activeSelf && building.mainBuildingRenderer.enabled && building.baseSpriteRenderer.enabled);
        Assert.Equal("AirMine_1", building.mainBuildingRenderer.sprite.name);
        Assert.Equal(new Vector3(0f, -0.1f, 0f), building.mainBuildingObject.transform.localPosition);
        Transform bird = trap.subdefences.transform.GetChild(0);
        Assert.Equal("Suicidal_1(Clone)", bird.name);
        Assert.Same(bird.GetComponent<CharacterProjectileStraight>(), trap.ranMot.projectileStraight);

        MapObjectsController troop = new GameObject("Troop").AddComponent<MapObjectsController>();
        troop.damageReceiver = troop.gameObject.AddComponent<DamageReceiver>();
        troop.damageReceiver.health = 500f;
        trap.myTarget = troop;
        // With the attacker's damage of 120, a troop at 500 health is left at 500 - 120 = 380.
        trap.DealDamage();
        Assert.Equal(380f, troop.damageReceiver.health);

        // A trap strikes units only, never buildings.
        BuildingController townHall = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
        townHall.damageReceiver.health = 1000f;
        trap.myTarget = townHall;
        trap.DealDamage();
        Assert.Equal(1000f, townHall.damageReceiver.health);
    }

    [Fact]
    public void TrapCreatureFliesBetweenNearbyTiles()
    {
        AirMine trap = LoadTrap();
        CharacterProjectileStraight bird = trap.ranMot.projectileStraight;
        Transform targetPoint = trap.ranMot.targetPoint;
        // Each leg starts where the last one ended. The new target must be a different tile, at
        // most one tile below and three above the centre tile on each axis. The facing must match
        // SetSubdefenceDirection for that move, with the matching Motion_ animation. The test then
        // waits for the creature to reach the point and for a new point to be picked.
        TileCord home = trap.buildingController.getCenterTile();
        TileCord from = home;
        for (int leg = 0; leg < 3; leg++)
        {
            TileCord to = TileMap.instance.getGridCoordinate(targetPoint.position);
            Assert.NotEqual((from.x, from.y), (to.x, to.y));
            Assert.InRange(to.x, home.x - 1, home.x + 3);
            Assert.InRange(to.y, home.y - 1, home.y + 3);
            Assert.Equal(bird.SetSubdefenceDirection(from, to), bird.myDir);
            Assert.Equal("Motion_" + bird.myDir, bird.characterAnim.currentAnim.name);
            Vector3 point = targetPoint.position;
            Assert.True(Until(() => bird.transform.position == point));
            Assert.True(Until(() => targetPoint.position != point));
            from = to;
        }
    }

    /// <summary>
    /// Each row is the facing for a move from tile (0,0) to (x,y). Rows such as (-4,-1) and (-4,-2)
    /// fall on either side of the boundary between TR and T.
    /// </summary>
    [Theory]
    [InlineData(1, 0, BuildingDirections.BL)]
    [InlineData(3, 1, BuildingDirections.B)]
    [InlineData(0, 1, BuildingDirections.BR)]
    [InlineData(-2, 3, BuildingDirections.R)]
    [InlineData(-4, 0, BuildingDirections.TR)]
    [InlineData(-4, -1, BuildingDirections.TR)]
    [InlineData(-4, -2, BuildingDirections.T)]
    [InlineData(-1, -2, BuildingDirections.TL)]
    [InlineData(1, -4, BuildingDirections.L)]
    public void CreatureFacesOneOfEightSectors(int x, int y, BuildingDirections direction)
    {
        CharacterProjectileStraight creature = new GameObject("Creature").AddComponent<CharacterProjectileStraight>();
        Assert.Equal(direction, creature.SetSubdefenceDirection(new TileCord(0, 0), new TileCord(x, y)));
    }

    [Theory]
    [InlineData("1", "1", TargetType.Allaround)]
    [InlineData("0", "1", TargetType.Ground)]
    public void TargetTypeFromTheAirAndGroundFlags(string air, string ground, TargetType targetType)
    {
        // Row kAirMine + 2 of the static building table holds the air and ground flags in columns
        // 38 and 39, which the trap reads at start. The finally block restores "1" and "0", the
        // values that give the Air type the first test expects, so the change cannot leak into
        // other tests sharing the table.
        List<string> row = Constant.CSVBuildingData[(int)BuildingsID.kAirMine + 2][0];
        try
        {
            row[38] = air;
            row[39] = ground;
            AirMine trap = LoadTrap();
            // isFlying is expected true only for Air, so both rows here expect false.
            Assert.Equal((targetType, targetType == TargetType.Air), (trap.targetType, trap.isFlying));
        }
        finally
        {
            row[38] = "1";
            row[39] = "0";
        }
    }

    [Fact]
    public void ArmedOnlyAtFullHealthAndRearmTakesItsWoodAndRefillsHealth()
    {
        // Raising maxHealth to 100 before start makes the trap begin unarmed with its creature
        // hidden.
        AirMine trap = LoadTrap(building => building.damageReceiver.maxHealth = 100f);
        CharacterProjectileStraight bird = trap.ranMot.projectileStraight;
        Assert.False(trap.isArmed);
        Assert.False(bird.gameObject.activeSelf);
        int wood = ResourceManager.Instance.GetTotalResources(ResourceType.Wood);

        ((VillageController)BaseController.instance).getBuildingOnPosition(new Vector2(20 * 32 + 16, 26 * 32 + 16));
        Assert.True(BuildingButton.instance.rearmButton.gameObject.activeSelf);
        BuildingButton.instance.OnRearmPressed();
        // Rearming takes the 200 wood rearm cost and sets health to the new maxHealth, which arms
        // the trap and shows its creature again.
        Assert.Equal(wood - 200, ResourceManager.Instance.GetTotalResources(ResourceType.Wood));
        Assert.Equal((true, 100f), (trap.isArmed, trap.damager.health));
        Assert.True(bird.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void HiddenDuringAnAttackVersusAtHome(bool attack)
    {
        // The AttackManager is made inside the callback so it already exists when the trap starts.
        // With the trap set hidden, an attack keeps the object active with only its main sprite
        // off and no creature made. At home the whole object is inactive, while its main sprite
        // stays enabled and the creature exists.
        AirMine trap = LoadTrap(building =>
        {
            building.isTrapVisible = false;
            if (attack)
            {
                new GameObject("AttackManager").AddComponent<AttackManager>();
            }
        });
        BuildingController controller = trap.buildingController;
        Assert.Equal((attack, !attack, true), (controller.gameObject.activeSelf, controller.mainBuildingRenderer.enabled, controller.baseSpriteRenderer.enabled));
        Assert.Equal(attack, trap.subdefences == null);
    }
}
