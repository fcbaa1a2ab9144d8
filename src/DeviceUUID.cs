using Melvizo.Helpers;
using UnityEngine;

/// <summary>
/// Reads the device's id when the game starts and saves it as "DeviceID".
/// </summary>
public class DeviceUUID : MonoBehaviour
{
    public static string deviceID = string.Empty;

    private void Awake()
    {
        deviceID = DeviceHelper.GetDeviceId();
        PlayerPrefs.SetString("DeviceID", deviceID);
    }
}
