/*
 * Gathers the game's fixed configuration in one internal class: key names, server hosts and ports,
 * web and download addresses, limits, ad unit IDs, and device details read from Unity's
 * SystemInfo. Consts are inlined where they are used. Static fields are set in declaration order
 * during type initialization, and that step calls DeviceHelper.GetApplicationVersion through the
 * Android bridge. So before any non-const static member can be read, the Android call must return,
 * and any exception it raises surfaces as a TypeInitializationException. Several static fields are
 * not readonly, so they act as process-wide shared state that any code can overwrite.
 */
using UnityEngine;
using System;
using Melvizo.Helpers;
using NordaVel.Utils;

namespace Melvizo.Data
{
	internal sealed class AppData
	{		
		internal static readonly string VERSION_KEY = "app_version";
        /// <summary>
        /// Fixed once per process by the type initializer.
        /// </summary>
        internal static readonly string VERSION = Melvizo.Helpers.DeviceHelper.GetApplicationVersion();

        internal const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
		internal const string PLATFORM = "yuddhbhoomiandroid";
		/// <summary>
		/// Not readonly and held as text rather than a bool, so it starts as "false" and a change
		/// by any writer is seen by every reader.
		/// </summary>
		internal static string isFirstLogin = "false";
		internal const string INSTALL_SOURCE = "PlayStore";
		
		internal const string inAppBase64Publickey = "YOUR_PLAY_STORE_BASE64_PUBLIC_KEY";
		internal const string APP_NAME = "YuddhBhoomiLive";
		internal const string RESOURCE = "YuddhBhoomi";
		internal const string AUTH_TYPE = "default";
		
		internal const string APP_WEBSITE = "www.gamemaker.example";
		internal const string APP_SUPPORT_EMAIL = "support@gamemaker.example";
		internal const string CRASH_LOG_SUBJECT_STRING = "YuddhBhoomiLive auto-generated problem report";
		/// <summary>
		/// Instance field, unlike its neighbours: it is read from SystemInfo each time an AppData
		/// is constructed and cannot be reached through the type name.
		/// </summary>
		internal string GRAPHICS_DEVICE_NAME = SystemInfo.graphicsDeviceName;
		/// <summary>
		/// Static initializers run top to bottom, so VERSION is already set here; with a version of
		/// "1.2" the result ends in "Feed Version: 1.2".
		/// </summary>
		internal static readonly string FEEDBACK_SUBJECT_STRING = "Windows Phone 7(YuddhBhoomiLive) Feed Version: " + VERSION;
		
		internal const string FIRST_LOGIN_KEY = "first_login_key";
		internal const string DEVICE_VENDOR_NAME_KEY = "Name_of_Device_Manufacturer";
		internal const string DEVICE_MODEL_NAME_KEY = "DEVICE_MODEL";
		internal const string DEVICE_OS_VERSION_KEY = "Operating_System_of_Device";
		internal const string GRAPHICS_DEVICE_NAME_KEY = "Graphics_Card_used_in_Device";
		internal const string GRAPHICS_DEVICE_VENDOR_KEY = "Name_of_GraphicsCard_Manufacturer";
		internal const string INSTALL_REFERRER_KEY = "InstallionSource";
		internal const string TIME_STAMP = "Time_Since_Game_Launch(sec)";

		internal const string CRASH_LOGS_FILE_PATH = "CrashLog";
        /// <summary>
        /// Has no trailing separator, unlike THEMES_DIRECTORY, so a file name must be joined with a
        /// separator or Path.Combine.
        /// </summary>
        internal static readonly string AVATAR_DIRECTORY = Application.persistentDataPath;
		/// <summary>
		/// Built by plain concatenation, so the path carries the doubled slashes literally on both
		/// sides of Themes.
		/// </summary>
		internal static readonly string THEMES_DIRECTORY = Application.persistentDataPath + "//Themes//";
		internal static readonly string MESSAGE = "message";
		internal static string GIFTS_IMAGE = Application.persistentDataPath + "/all_gifts.png";
		/// <summary>
		/// UriKind.Absolute makes the constructor throw UriFormatException for a relative string,
		/// and here that would happen inside type initialization.
		/// </summary>
		internal static readonly Uri MAINTENANCE_CHECK_LINK = new Uri ("http://cryl.gamemaker.example/yb/maintenance.php", UriKind.Absolute);
		/// <summary>
		/// The query value is PLATFORM joined by concatenation; string.Format gets no arguments, so
		/// the built text passes through unchanged as long as it contains no braces.
		/// </summary>
		internal static readonly Uri MAINTENANCE_LINK = new Uri (string.Format ("http://sys.gamecdn.example/Carrom/scheduled_maintenance.php?client=" + AppData.PLATFORM + ""), UriKind.Absolute);
		
		internal static readonly Uri GAME_TUTORIAL_URL = new Uri ("http://carromsite.example/CarromTutorialAndroid.html", UriKind.Absolute);
		internal static readonly Uri TERMS_POLICIES_URL = new Uri ("http://carromsite.example/legalprivacy/", UriKind.Absolute);
		
		internal const string CRASH_REPORT_SERVER = "crashwp@gamemaker.example";
		internal const string FEED_BACK_SERVER = "support@gamemaker.example";
		internal const int MAX_EMAIL_MESSAGE_LENGTH = 32500;
		
		/// <summary>
		/// Custom pattern: four-digit year, two-digit month and day, a literal T, then 24-hour
		/// hours, minutes and seconds, with no fraction or time zone.
		/// </summary>
		internal const string DATE_TIME_FORMAT = "yyyyMMddTHH:mm:ss";
		
		internal const int NUMBER_OF_GAMES_PLAYED_TO_SHOW_REVIEW_BOX = 15;
		
		internal const int NUMBER_OF_DAYS_TO_SHOW_REVIEW_BOX = 2;
		internal static readonly string GAMEDATA_DOWNLOAD_LINK = "http://test.gi.gamecdn.example/yb/yudhbhomiresource.unity3d";
		internal readonly static string GAMEDATA_STORE_PATH = Application.persistentDataPath + "/BundleDirectory/GameData";
		
		internal const int HASH_MAP_DATABASE_VERSION = 1;
		internal const int PDM_DATABASE_VERSION = 1;
		internal const int CHAT_DATABASE_VERSION = 1;
		
		internal const string FLURRY_API_KEY_ANDROID = "YOUR_FLURRY_API_KEY_ANDROID";
		internal const string FLURRY_API_KEY_IOS = "YOUR_FLURRY_API_KEY_IOS";
		
		internal const string APPSFLYER_DEV_KEY = "YOUR_APPSFLYER_DEV_KEY";
		
		
		internal const string APPLE_APP_ID = "YOUR_APPLE_APP_ID";
		internal const string ANDROID_APP_ID = "YOUR_ANDROID_APP_ID";
		
		internal const string THEMES_TYPE = "wp8";
		
		internal const string SERVER = "gameserver.example";
		
		internal const int PORT = 9999;
		
		internal const string HOST_FACEBOOK = "yb.infiny.gamehost.example";
		internal const string HOST_GUEST = "guest";
		internal const string HOST_GOOGLE = "google";
		
		internal const string HOST_IOS = "ios";
		internal const string SERVER_LIVE = "ybnew.infiny.gamehost.example";
		internal const string SERVER_LOCAL = "203.0.113.10";
		internal const ushort PORT_LIVE = 5222;
		/// <summary>
		/// Reading PORT_LOCAL before its declaration works because consts are compile-time values,
		/// so this starts at 6222 even though initializers run in order; unlike PORT_LOCAL it can
		/// be reassigned.
		/// </summary>
		internal static ushort LOCAL_TESTING_PORT = PORT_LOCAL;
		internal const ushort PORT_LOCAL = 6222;
		
		internal const string TABLE_ID = "tableId";
		internal const string TABLE_NAME = "tableName";
		internal const string TABLE_MIN_BUY = "minBuy";
		internal const string TABLE_MAX_PLAYER = "maxPlayer";
		internal const string TABLE_PLAYER_INDEX = "PlayerIndex";
		internal const string TABLE_PLAYER_BUYIN = "PlayerBuyin";

		internal const string ONLINE_STATUS = "online";
		internal const string OFLINE_STATUS = "offline";
		internal const int NOTIFICATION_DISPLAY_TIME = 5000;
		internal const int TOAST_NOTIFICATION_DISPLAY_TIME = 1000;
        internal const int GAMES_UNTIL_PROMPT = 20;
		
		internal const string UNBLOCK = "unblock";
		internal const string BLOCK = "block";
		internal const string BLOCKED = "blocked";
		internal const string UNBLOCKED = "unblocked";
		internal const string BLOCKED_MSG = "Now this player will not be able to send message to you.";
		internal const string UNBLOCKED_MSG = "Now this player can send message to you.";

		internal const bool PREVENT_SCREEN_LOCKING = true;

		internal const string DEALERS_IMAGE = "all_dealers_image.png";
		
		// DoubleClickForPublishers related constants
        internal const string DFP_INTERSTITIAL_AD_APP_CLOSE_UNIT_ID = "/YOUR_AD_NETWORK_ID/CR_INT_APP_CL";
        internal const string DFP_INTERSTITIAL_AD_AFTER_MATCH_UNIT_ID = "/YOUR_AD_NETWORK_ID/CR_INT_WIN_MENU";
        internal const string DFP_INTERSTITIAL_AD_ON_REMATCH_UNIT_ID = "/YOUR_AD_NETWORK_ID/CR_INT_ONWIN_SCR";

        internal const string DFP_INTERSTITIAL_IOS_AD_APP_CLOSE_UNIT_ID = "/YOUR_AD_NETWORK_ID/IOS_CR_INT_APP_CL";
        internal const string DFP_INTERSTITIAL_IOS_AD_AFTER_MATCH_UNIT_ID = "/YOUR_AD_NETWORK_ID/IOS_CR_INT_WIN_MENU";
        internal const string DFP_INTERSTITIAL_IOS_AD_ON_REMATCH_UNIT_ID = "/YOUR_AD_NETWORK_ID/IOS_CR_INT_ONWIN_SCR";

        internal const string DFP_BANNER_AD_UNIT_ID = "/YOUR_AD_NETWORK_ID/CR_INT_APP_CL";

        /// <summary>
        /// Read once at type initialization and left writable; DEVICE_VENDOR_NAME holds
        /// SystemInfo.deviceName, the device's own name, not a manufacturer.
        /// </summary>
        public static string DEVICE_VENDOR_NAME = SystemInfo.deviceName;
        public static string DEVICE_MODEL_NAME = SystemInfo.deviceModel;
        public static string DEVICE_OS_VERSION = SystemInfo.operatingSystem;
        public static string GRAPHICS_DEVICE_VENDOR = SystemInfo.graphicsDeviceVendor;
        /// <summary>
        /// Starts empty and stays so until some code assigns it.
        /// </summary>
        public static string INSTALL_REFERRER = string.Empty;
	}
}
