using UnityEngine;

namespace NordaVel.Utils
{
    public static class MelvizoUtils
    {
        /// <summary>
        /// The Android activity that the Unity player runs in.
        /// </summary>
        public static AndroidJavaObject GetCurrentActivityObject()
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            return unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        }

        /// <summary>
        /// Whether the device has a network connection up.
        /// </summary>
        public static bool IsNetworkAvailable()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
