using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The controller of the scene on show; it takes the loaded player data into the scene.
/// </summary>
public class BaseController : MonoBehaviour
{
    public static BaseController instance;

    public CurrentScene currentScene;
    public SceneData sceneData;

    protected virtual void Awake()
    {
        instance = this;
        currentScene = UIConstants.currentScene;
    }

    public virtual void InitializeSceneData(SceneData data)
    {
        sceneData = data;
        if (currentScene == CurrentScene.VillageScene && ResourceManager.Instance)
        {
            ResourceManager.Instance.setCurrentCoins(data.coins);
            if (HUD.instance)
            {
                HUD.instance.updateCoins(ResourceManager.Instance.GetCurrentCoins());
            }
            StartCoroutine(SetResources(data.resources));
        }
    }

    /// <summary>
    /// Once the buildings have started (a frame after they are made), the loaded totals become the
    /// stock of the town hall and the storages.
    /// </summary>
    private IEnumerator SetResources(List<int> resources)
    {
        yield return null;
        for (int i = 0; i < resources.Count; i++)
        {
            ResourceManager.Instance.UpdateResources(resources[i], (ResourceType)(i + 1), true);
        }
    }
}
