using System;
using NordaVel.NetworkInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh start of the game: an empty scene, none of the objects kept across
/// scenes, no saved settings.
/// </summary>
public abstract class Scene : IDisposable
{
    protected GameServer.GameServer server;

    protected Scene()
    {
        EngineHost.sceneBuilder = null;
        foreach (Type kept in new[] { typeof(SceneLoader), typeof(MainApp), typeof(ServerConnector) })
        {
            Component found = (Component)UnityEngine.Object.FindObjectOfType(kept);
            if (found)
            {
                UnityEngine.Object.DestroyImmediate(found.gameObject);
            }
        }
        SceneManager.LoadScene("Empty");
        PlayerPrefs.DeleteAll();
        UIConstants.currentScene = CurrentScene.VillageScene;
        AttackDataManager.getInstance().singlePlayerChapterData = null;
    }

    public virtual void Dispose()
    {
        SceneManager.LoadScene("Empty");
        if (server != null)
        {
            server.Dispose();
        }
    }

    /// <summary>
    /// Starts the server stand-in, points the game at it and builds the village scene as the example
    /// does, for the given device. No frame has run yet.
    /// </summary>
    protected void BuildVillage(string deviceId)
    {
        server = new GameServer.GameServer();
        ServerUrls.server = server.Url;
        EngineHost.sceneBuilder = VillageScene.Build;
        SceneManager.LoadScene(CurrentScene.VillageScene.ToString());
        DeviceUUID.deviceID = deviceId;
    }

    /// <summary>Builds the village and runs frames until its first load is complete.</summary>
    protected void LoadVillage(string deviceId = "default")
    {
        BuildVillage(deviceId);
        Assert.True(VillageScene.RunUntil(() => !SceneLoader.Instance.firstLoad), "the village did not load");
    }

    protected static void RunFrames(int count, float deltaTime = 0.25f)
    {
        for (int i = 0; i < count; i++)
        {
            EngineHost.RunFrame(deltaTime);
        }
    }

    protected static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }
}
