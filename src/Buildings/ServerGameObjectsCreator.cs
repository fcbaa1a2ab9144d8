using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the village that the server sent: one BuildingController for each building, placed on its
/// tile (see TileMap). onCreateDone runs once all are built, a frame later.
/// </summary>
public class ServerGameObjectsCreator : MonoBehaviour
{
    public Action onCreateDone;

    public void startCreating(bool createAttackBuildings)
    {
        StartCoroutine(CreateBuildings());
    }

    private IEnumerator CreateBuildings()
    {
        yield return null;
        foreach (Dictionary<string, object> data in MapDataLoader.getInstance().getGameObjectsToCreate().buildings)
        {
            CreateBuilding(data);
        }
        if (onCreateDone != null)
        {
            onCreateDone();
        }
    }

    private BuildingController CreateBuilding(Dictionary<string, object> data)
    {
        int unitId = Convert.ToInt32(data["unitId"]);
        int numId = Convert.ToInt32(data["numId"]);
        GameObject building = new GameObject("Building_" + unitId + "_" + numId);
        building.transform.position = new Vector3(Convert.ToSingle(data["x"]), 0f, Convert.ToSingle(data["y"]));
        BuildingController controller = building.AddComponent<BuildingController>();
        controller.baseProperty.unitID = unitId;
        controller.baseProperty.numberID = numId;
        controller.baseProperty.level = Convert.ToInt32(data["level"]);
        controller.baseProperty.serverState = data.ContainsKey("state") ? Convert.ToInt32(data["state"]) : 0;
        controller.baseProperty.serverBuildingData = data.ContainsKey("data") ? (string)data["data"] : string.Empty;
        AddParts(controller);
        Singleton<BuildingManager>.Instance.AddBuilding(controller);
        return controller;
    }

    /// <summary>
    /// Gives the town hall the health of its level and its storage of the three resources with their
    /// loot effects, the storages their storage and the generators their collector.
    /// </summary>
    private static void AddParts(BuildingController controller)
    {
        GameObject building = controller.gameObject;
        switch ((BuildingsID)controller.baseProperty.unitID)
        {
            case BuildingsID.kMillitaryHeadquartor:
                controller.damageReceiver = building.AddComponent<DamageReceiver>();
                controller.baseProperty.SetBasicProperties(controller);
                TownHallMultiStorage storage = building.AddComponent<TownHallMultiStorage>();
                storage.stoneEffect = Effect(building, "StoneEffect");
                storage.elixrEffect = Effect(building, "ElixrEffect");
                storage.darkElixirEffect = Effect(building, "DarkElixirEffect");
                controller.multiStorageBuilding = storage;
                building.AddComponent<TownHall>();
                break;
            case BuildingsID.FlourStorage:
            case BuildingsID.WoodStorage:
            case BuildingsID.kDarkOilStorage:
                controller.storageBuilding = building.AddComponent<StorageBuilding>();
                break;
            case BuildingsID.FlourGenerator:
            case BuildingsID.WoodGenerator:
            case BuildingsID.kDarkOilDrill:
                building.AddComponent<CollectorBuilding>();
                break;
            case BuildingsID.kAirMine:
                AddTrapParts(controller);
                break;
        }
    }

    /// <summary>
    /// The air mine: its sprite objects (the main object with its creature's target point and its
    /// sprite, and the base), health, shooter, attack with the air mine's damage, then the trap,
    /// whose Awake finds those, and the creature's flight, whose Awake finds the trap. It stands on
    /// the map, visible unless an attack is on.
    /// </summary>
    private static void AddTrapParts(BuildingController controller)
    {
        GameObject building = controller.gameObject;
        controller.isRegistered = true;
        controller.isTrapVisible = Singleton<AttackManager>.Instance == null;
        controller.mainBuildingObject = Part(building, "MainBuilding");
        Part(controller.mainBuildingObject, "TargetPoint");
        controller.baseProperty.buildingSprite = Part(controller.mainBuildingObject, "BuildingSprite");
        controller.mainBuildingRenderer = controller.baseProperty.buildingSprite.AddComponent<SpriteRenderer>();
        controller.baseSpriteRenderer = Part(building, "BaseSprite").AddComponent<SpriteRenderer>();
        controller.baseProperty.sheetId = 1;
        controller.damageReceiver = building.AddComponent<DamageReceiver>();
        building.AddComponent<ProjectileShooter>();
        RangedAttacker attacker = building.AddComponent<RangedAttacker>();
        attacker.attackerDamage = building.AddComponent<AirMineDamage>();
        attacker.attackerDamage.myAttacker = attacker;
        building.AddComponent<AirMine>();
        building.AddComponent<RandomMotionAroundTile>();
    }

    private static GameObject Part(GameObject parent, string name)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform, false);
        return part;
    }

    private static GameObject Effect(GameObject building, string name)
    {
        GameObject effect = Part(building, name);
        effect.SetActive(false);
        return effect;
    }
}
