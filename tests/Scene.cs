using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no saved settings, as a fresh start of the game.
/// </summary>
public abstract class Scene : IDisposable
{
    protected Scene()
    {
        EngineHost.sceneBuilder = null;
        SceneManager.LoadScene("Empty");
        PlayerPrefs.DeleteAll();
    }

    public virtual void Dispose()
    {
        SceneManager.LoadScene("Empty");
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
