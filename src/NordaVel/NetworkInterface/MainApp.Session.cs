/*
 * Runs the session for the lifetime of the app. Awake publishes the object as m_mainApp and keeps
 * it across scene loads. Start runs GuestLogin, which builds the player's Jid from the device id
 * and raises LoggingSuccess, adding MapDataLoader's handler first when a loader exists. Each frame
 * Update takes every message waiting on Dispatcher. userCanInitiateSaveCall gates
 * MapDataSaver.UpdateData, which drops saves until SetUserCanInitiateSaveCall(true) is called. The
 * Fire methods tell PropertyChanged listeners about named events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using libjingleCSharp.Source.talk_base;
using libjingleCSharp.Source.XMPP;
using Melvizo.Data;
using NordaVel.Structs;
using UnityEngine;

namespace NordaVel.NetworkInterface
{
    /// <summary>
    /// The application's session: it signs the player in as a guest by the device id, lets the
    /// village save once it has loaded, and takes the network replies off the Dispatcher each frame.
    /// </summary>
    public sealed partial class MainApp
    {
        /// <summary>
        /// Set in Awake, so the most recently awakened MainApp is the one returned.
        /// </summary>
        public static MainApp m_mainApp;

        public UserInfo CurrentUser = new UserInfo();
        public List<MelvizoAchievementData> melvizoAchievementData;
        public bool userCanInitiateSaveCall;
        /// <summary>While set, CheckConnectivity checks the connection.</summary>
        public bool CheckConnection;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> LoggingSuccess;

        private void Awake()
        {
            m_mainApp = this;
            DontDestroyOnLoad(gameObject);
        }

        private void Start()
        {
            StartCoroutine(GuestLogin());
        }

        private void Update()
        {
            object[] parameters;
            // Drains the whole queue every frame. Each item's first parameter must be an object[]
            // whose first entry is logged, and any other type makes the cast throw.
            while (Dispatcher.TryTake(out parameters))
            {
                object[] message = (object[])parameters[0];
                Debug.Log("Network message " + message[0]);
            }
        }

        private IEnumerator GuestLogin()
        {
            // Waits one frame before reading the id and looking up the loader, so that components
            // that set these up during the first frame have done so.
            yield return null;
            // If DeviceUUID has not stored an id, falls back to the DeviceID preference read
            // through AppPrefs.
            string deviceId = string.IsNullOrEmpty(DeviceUUID.deviceID) ? AppPrefs.GetString("DeviceID") : DeviceUUID.deviceID;
            // Builds the Jid as deviceId@HOST_GUEST/RESOURCE.
            CurrentUser.FriendJid = new Jid(deviceId + "@" + AppData.HOST_GUEST + "/" + AppData.RESOURCE);
            if (MapDataLoader.getInstance() != null)
            {
                LoggingSuccess += MapDataLoader.getInstance().handleLoggingSuccess;
            }
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (LoggingSuccess != null)
            {
                LoggingSuccess(this, new libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>(deviceId));
            }
        }

        public void SetUserCanInitiateSaveCall(bool value)
        {
            userCanInitiateSaveCall = value;
        }

        /// <summary>
        /// Saves the data as name.txt under the persistent data folder, adding to it or replacing it.
        /// </summary>
        public void WriteDataToFile(string name, string data, bool append, bool logPath)
        {
            // The name "log" gives the file log.txt in Application.persistentDataPath.
            string path = Path.Combine(Application.persistentDataPath, name + ".txt");
            if (append)
            {
                File.AppendAllText(path, data);
            }
            else
            {
                File.WriteAllText(path, data);
            }
            if (logPath)
            {
                Debug.Log("Saved " + path);
            }
        }

        public void AddAlertonAchievement()
        {
            // Unity's bool check is false both when no HUD exists and when the HUD has been
            // destroyed.
            if (HUD.instance)
            {
                HUD.instance.AddAlertonAchievement();
            }
        }

        public void GiftCallOut()
        {
            if (HUD.instance)
            {
                // Reads the loader's data only when a HUD is present, so the data is not touched
                // when the HUD is absent.
                HUD.instance.ShowGiftCallOut(MapDataLoader.getInstance().serverDataComplete.serverMetaData_s.myCurrentGift);
            }
        }

        public void FireUpdateAttackDefendAchievement()
        {
            NotifyPropertyChanged("UpdateAttackDefendAchievement");
        }

        public void FireSceneInView()
        {
            NotifyPropertyChanged("SceneInView");
        }

        /// <summary>
        /// Listeners tell the events apart by the names "UpdateAttackDefendAchievement" and
        /// "SceneInView".
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
