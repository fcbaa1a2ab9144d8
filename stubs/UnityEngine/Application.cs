// Stand-in for Unity's Application.
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                System.IO.Directory.CreateDirectory(EngineHost.persistentDataPath);
                return EngineHost.persistentDataPath;
            }
        }

        /// <summary>The version of the program that runs the game.</summary>
        public static string version
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                return entry == null ? "0.0" : entry.GetName().Version.ToString();
            }
        }
    }
}
