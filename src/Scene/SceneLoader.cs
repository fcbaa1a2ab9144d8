using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Knows the current scene and changes it. The first load of the village is the one made at start.
/// </summary>
public class SceneLoader : Singleton<SceneLoader>
{
    public static GlobalScene globalScene = new GlobalScene();

    public bool firstLoad = true;
    public CurrentScene myCurrentScene = CurrentScene.VillageScene;
    public string showMessage = string.Empty;

    public override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
        UIConstants.currentScene = myCurrentScene;
    }

    public void onDataLoadingComplete()
    {
        firstLoad = false;
        if (HUD.instance)
        {
            HUD.instance.SceneTransitionFinished(myCurrentScene);
        }
        if (!string.IsNullOrEmpty(showMessage))
        {
            PopUpDetails.DisplayAlerts(showMessage, false);
            showMessage = string.Empty;
        }
    }

    /// <summary>
    /// Loads the scene at once, whatever is going on in the current one.
    /// </summary>
    public void ForcelyChangeSceneTo(CurrentScene scene, bool showLoading, bool reloadData)
    {
        myCurrentScene = scene;
        UIConstants.currentScene = scene;
        SceneManager.LoadScene(scene.ToString());
    }

    /// <summary>
    /// Goes to the attack scene. As with Unity's LoadScene, the scene changes on the next frame, so
    /// the screen that asked for it finishes what it is doing first.
    /// </summary>
    public void GoForAttack(UIButton button, bool isSinglePlayer, bool isRevenge, bool isReplay, bool isFriendly)
    {
        myCurrentScene = CurrentScene.AttackScene;
        UIConstants.currentScene = CurrentScene.AttackScene;
        StartCoroutine(LoadSceneNextFrame(CurrentScene.AttackScene));
    }

    private IEnumerator LoadSceneNextFrame(CurrentScene scene)
    {
        yield return null;
        SceneManager.LoadScene(scene.ToString());
    }
}
