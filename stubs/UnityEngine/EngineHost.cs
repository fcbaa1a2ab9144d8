// Host hooks of the engine stand-in: the only members here that Unity does not have. The host (the
// example program or a test) runs frames and says how a named scene is built.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<Object> pendingDestroy = new List<Object>();

        /// <summary>Builds the objects of a scene when the game loads it by name.</summary>
        public static Action<string> sceneBuilder;

        /// <summary>Where Application.persistentDataPath points.</summary>
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "GameData");

        /// <summary>
        /// Runs one frame: Start for scripts that have not started, Update, then the coroutines, then
        /// the objects destroyed during the frame.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.exactTime += deltaTime;
            List<MonoBehaviour> scripts = ActiveScripts();
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && IsRunning(script))
                {
                    script.started = true;
                    script.SendMessage("Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && IsRunning(script))
                {
                    script.SendMessage("Update");
                }
            }
            foreach (MonoBehaviour script in ActiveScripts())
            {
                script.StepCoroutines();
            }
            foreach (Object o in pendingDestroy.ToArray())
            {
                Object.DestroyImmediate(o);
            }
            pendingDestroy.Clear();
        }

        internal static void LoadScene(string sceneName)
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.transform.parent == null && !go.persistent)
                {
                    Object.DestroyImmediate(go);
                }
            }
            sceneBuilder?.Invoke(sceneName);
        }

        private static bool IsRunning(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        private static List<MonoBehaviour> ActiveScripts()
        {
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is MonoBehaviour m && m.enabled)
                        {
                            scripts.Add(m);
                        }
                    }
                }
            }
            return scripts;
        }
    }
}
