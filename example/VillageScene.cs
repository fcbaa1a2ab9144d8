/*
 * Builds the game objects for a loaded scene and steps frames for the example. Build adds
 * SceneLoader and MainApp only when they are missing. For the village scene alone it also adds the
 * managers and HUD, with MapDataLoader last. Part names, parents and sets the active flag of each
 * child object.
 */
using System;
using System.Threading;
using NordaVel.NetworkInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the objects that the game's scenes hold (the scenes themselves are Unity
/// files, not rebuilt here) and runs frames.
/// </summary>
public static class VillageScene
{
    /// <summary>Builds the named scene; the objects kept across scenes are built once.</summary>
    public static void Build(string sceneName)
    {
        // Unity's bool check on a component is false when it is null or destroyed, so a repeat
        // call adds no second loader.
        if (!SceneLoader.Instance)
        {
            new GameObject("SceneLoader").AddComponent<SceneLoader>();
        }
        if (!MainApp.m_mainApp)
        {
            new GameObject("MainApp").AddComponent<MainApp>();
        }
        // Any other scene gets only these two objects.
        if (sceneName != CurrentScene.VillageScene.ToString())
        {
            return;
        }
        new GameObject("DeviceUUID").AddComponent<DeviceUUID>();
        new GameObject("BuildingManager").AddComponent<BuildingManager>();
        new GameObject("CharacterManager").AddComponent<CharacterManager>();
        new GameObject("TileMap").AddComponent<TileMap>();
        BuildResourceManager();
        new GameObject("ParticleEffects").AddComponent<ParticleEffects>();
        new GameObject("VillageController").AddComponent<VillageController>();
        new GameObject("MapManager").AddComponent<MapManager>();
        new GameObject("MapDataSaver").AddComponent<MapDataSaver>();
        new GameObject("CallOutManager").AddComponent<CallOutManager>();
        BuildHud();
        // Added after every other village object, so all of them already exist when it is created.
        new GameObject("MapDataLoader").AddComponent<MapDataLoader>();
    }

    private static void BuildHud()
    {
        GameObject hudObject = new GameObject("HUD");
        HUD hud = hudObject.AddComponent<HUD>();
        hud.loadingScreen = Part(hudObject, "LoadingScreen", true);
        hud.achievementAlert = Part(hudObject, "AchievementAlert", false);
        hud.defenceLogAlert = Part(hudObject, "DefenceLogAlert", false);
        hud.attackLogAlert = Part(hudObject, "AttackLogAlert", false);
        // Starts inactive, so Program's second wait ends only once something activates it.
        hud.giftCallOut = Part(hudObject, "GiftCallOut", false);
        hud.giftLabel = hud.giftCallOut.AddComponent<UILabel>();
        // Wood, flour, hay order matches each ResourceType value less one.
        hud.resourceLabels = new[] { Label(hudObject, "WoodLabel"), Label(hudObject, "FlourLabel"), Label(hudObject, "HayLabel") };
        hud.coinsLabel = Label(hudObject, "CoinsLabel");
    }

    private static void BuildResourceManager()
    {
        GameObject managerObject = new GameObject("ResourceManager");
        ResourceManager manager = managerObject.AddComponent<ResourceManager>();
        manager.resourceWood = Part(managerObject, "ResourceWood", true).AddComponent<Text>();
        manager.resourceFlour = Part(managerObject, "ResourceFlour", true).AddComponent<Text>();
    }

    private static UILabel Label(GameObject parent, string name)
    {
        return Part(parent, name, true).AddComponent<UILabel>();
    }

    private static GameObject Part(GameObject parent, string name, bool active)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform);
        // This sets activeSelf, which is the flag Program reads for the alerts and the call-out.
        part.SetActive(active);
        return part;
    }

    /// <summary>Runs frames of 1/30 s until the condition holds, waiting for the network between them.</summary>
    public static bool RunUntil(Func<bool> condition, float seconds = 10f)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        // If the condition already holds, this returns true without running a frame; the deadline
        // is checked only while the condition is false.
        while (!condition())
        {
            if (DateTime.UtcNow > end)
            {
                return false;
            }
            // Each pass advances game time by a fixed 1/30 s, however long it takes in real time,
            // then waits 5 ms of real time for the network.
            EngineHost.RunFrame(1f / 30f);
            Thread.Sleep(5);
        }
        return true;
    }
}
