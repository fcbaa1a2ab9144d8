// Stand-in for Unity's SceneManager: loading a scene destroys the current scene's objects (not those
// kept with DontDestroyOnLoad) and has the host build the named scene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            EngineHost.LoadScene(sceneName);
        }
    }
}
