/*
 * Calls Android Java helpers through Unity's JNI wrappers and adds an MD5 hex helper that runs in
 * managed code. GetDeviceId and GetApplicationVersion both pass the current activity to static
 * methods of the framework's DeviceHelper Java class. The version lookup also feeds
 * AppData.VERSION during AppData's type initialization.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Net.NetworkInformation;
using NordaVel.Utils;
using UnityEngine;
using Melvizo.Data;

using System.Net.Sockets;

namespace Melvizo.Helpers
{
	/// <summary>
	/// Static bridge to the Java class com.melvizo.framework.DeviceHelper; the Java-backed calls
	/// only work inside the Android player.
	/// </summary>
	public class DeviceHelper
	{
		public DeviceHelper ()
		{

		}

		/// <summary>
		/// The activity comes from MelvizoUtils, and the Java result is lowercased with the current
		/// culture; a null return would throw NullReferenceException at ToLower.
		/// </summary>
		internal static string GetDeviceId ()
		{
			AndroidJavaObject _activity = MelvizoUtils.GetCurrentActivityObject ();

			AndroidJavaClass _class = new AndroidJavaClass("com.melvizo.framework.DeviceHelper");

			string _deviceID = _class.CallStatic<string>("getDeviceId", new System.Object[] { _activity });
			return _deviceID.ToLower();
		}

		/// <summary>
		/// Each byte becomes base-16 text padded to two digits, so 10 gives "a" and then "0a";
		/// MD5's 16 bytes always yield 32 lowercase characters, so the final PadLeft adds nothing.
		/// </summary>
		internal static string CalculateMD5Hash(string original)
		{
			MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
			byte[] hashed = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(original));
			string hexadecimalHash = string.Empty;

			for (int i = 0; i < hashed.Length; i++)
				hexadecimalHash += Convert.ToString(hashed[i], 16).PadLeft(2, '0');

			return hexadecimalHash.PadLeft(32, '0');
		}

		/// <summary>
		/// Reads currentActivity from UnityPlayer directly rather than through MelvizoUtils, then
		/// asks the Java helper for the version name.
		/// </summary>
		internal static string GetApplicationVersion()
		{
            AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); // This static method does not depend on the activity type
            AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("currentActivity");
            _class = new AndroidJavaClass("com.melvizo.framework.DeviceHelper"); // This static method depends on the activity type
            return _class.CallStatic<string>("getAppVersionName", new System.Object[] { _activity });
        }
	
		internal static string getOriginalDeviceId ()
		{
			
			return String.Empty;
		}
		
		internal static string getAppName ()
		{
			return String.Empty;
		}
		
		internal static string getPlatfrom ()
		{
			return String.Empty;
		}
		
		internal static string getiOSVersion ()
		{
			return String.Empty;
		}

		internal static string getDeviceModel ()
		{
			return String.Empty;
		}
		
		internal static string getCarrierName ()
		{
			return String.Empty;
		}
		
		internal static string getAppSource ()
		{
			return String.Empty;
		}
		
		internal static string getDeviceOEM ()
		{
			return String.Empty;
		}
		
		internal static string GetAdvertisingIdNew ()
		{
			return String.Empty;
		}
		
		internal static void preventFileFromCloudStorage ()
		{
		}
    }
}
