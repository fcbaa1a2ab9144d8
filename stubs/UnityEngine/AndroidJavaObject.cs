// Stand-in for Unity's AndroidJavaObject, the device's Java side. There is no Java VM here: the calls
// the game makes are answered with this machine's values (device id, app version); any other call
// fails as a missing Java method would.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;

        internal AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            object result;
            switch (className + "." + methodName)
            {
                case "com.melvizo.framework.DeviceHelper.getDeviceId":
                    result = SystemInfo.deviceUniqueIdentifier;
                    break;
                case "com.melvizo.framework.DeviceHelper.getAppVersionName":
                    result = Application.version;
                    break;
                default:
                    throw new Exception("java.lang.NoSuchMethodError: no static method " + methodName + " in " + className);
            }
            return (ReturnType)result;
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
            {
                return (FieldType)(object)new AndroidJavaObject("android.app.Activity");
            }
            throw new Exception("java.lang.NoSuchFieldError: no static field " + fieldName + " in " + className);
        }
    }
}
