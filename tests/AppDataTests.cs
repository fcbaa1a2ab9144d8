/*
 * Checks that the stored avatar, gift image and game data paths lie under
 * Application.persistentDataPath, that the version, feedback subject and maintenance link are
 * built from Application.version and a fixed query, and that DeviceHelper gives an MD5 hex digest
 * and the lower-cased device identifier.
 */
using Melvizo.Data;
using Melvizo.Helpers;
using UnityEngine;
using Xunit;

public class AppDataTests
{
    [Fact]
    public void PathsLieUnderPersistentDataAndVersionComesFromTheDevice()
    {
        Assert.Equal(Application.persistentDataPath, AppData.AVATAR_DIRECTORY);
        Assert.StartsWith(Application.persistentDataPath, AppData.GIFTS_IMAGE);
        Assert.StartsWith(Application.persistentDataPath, AppData.GAMEDATA_STORE_PATH);
        Assert.Equal(Application.version, AppData.VERSION);
        Assert.EndsWith("Feed Version: " + Application.version, AppData.FEEDBACK_SUBJECT_STRING);
        Assert.EndsWith("?client=yuddhbhoomiandroid", AppData.MAINTENANCE_LINK.ToString());
    }

    [Fact]
    public void DeviceHelperHashesAndReadsTheDeviceId()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", DeviceHelper.CalculateMD5Hash("abc"));
        // In the stub, deviceUniqueIdentifier is already lower-case hex, so ToLower leaves it as
        // it is.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier.ToLower(), DeviceHelper.GetDeviceId());
    }
}
