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
    }
}
