/*
 * Loads the player's map data from a server or from a locally cached copy, parses it into
 * serverDataComplete, and hands the parts on to the data managers and scene setup. Start calls
 * startTheLoading, which runs the LoadMapData coroutine. That coroutine waits for MainApp's
 * current user, then either sends a load-map request or replays the cached text after a short
 * delay. Both paths end in onResponse, which parses the "data" object, sets isDataLoadingDone and
 * runs onParsingComplete; that step fills DataManager and AttackDataManager and then reaches
 * OnLoadComplete, either directly or after ServerGameObjectsCreator finishes. In the village
 * scene, extra requests fetch daily gifts, fighting logs and single-player chapters, and each
 * response is parsed into serverDataComplete by its own handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using libjingleCSharp.Source.talk_base;
using TalkEventArgs = libjingleCSharp.Source.talk_base.TalkEventArgs;
using NordaVel.NetworkInterface;
using System;
/// <summary>
/// Subclasses can replace the URL, the request form, how parsed data is stored and the getters that
/// other code uses to read the loaded map.
/// </summary>
public class MapDataLoader : MapDataLoaderBase
{

    /// <summary>
    /// Set in Awake, so the most recently awakened loader wins, and getInstance returns null until
    /// some loader has run Awake.
    /// </summary>
    private static MapDataLoader instance;
    /// <summary>
    /// When true, onParsingComplete builds the map's objects through ServerGameObjectsCreator
    /// before OnLoadComplete; onDataAvaialbleExternal sets it false so that step is skipped.
    /// </summary>
    public bool loadAndCreate = true;
    public ServerDataContainer serverDataComplete;
    /// <summary>
    /// Stored by setLoadingDoneCallBack only while isDataLoadingDone is still false.
    /// </summary>
    public System.Action onLoadingCompleteCallBack;
    /// <summary>
    /// False from Awake and from each startTheLoading call until onResponse receives a "data"
    /// object; getMyUserId and setLoadingDoneCallBack read it.
    /// </summary>
    public bool isDataLoadingDone;
    /// <summary>
    /// Static, so it is shared by every loader; it is written by handleLoggingSuccess, LoadMapData
    /// and getMyDeviceId and is sent as the device field of the load form.
    /// </summary>
    public static string deviceId = string.Empty;
    /// <summary>
    /// Part of the preference key "local_" + type under which LoadMapData looks for cached map
    /// data.
    /// </summary>
    public OtherMapLoadType type;

    /// <summary>
    /// Request descriptor passed with the load-map call; getMapLoadRequestForm and SetLoadDetails
    /// overwrite its fields before use.
    /// </summary>
    private NordaVel.Structs.EData loadData;

    /// <summary>
    /// Created in Awake, so registerForProfileUpdateEvent must not be called on a loader before its
    /// Awake has run.
    /// </summary>
    public List<System.Action<ProfileData>> profileUpdateEventListeners;
    // Use this for initialization
    protected virtual void Awake()
    {
        isDataLoadingDone = false;
        profileUpdateEventListeners = new List<System.Action<ProfileData>>();
        // The static instance is set before any loading starts, so getTownhallLevel and the other
        // static lookups work once Start begins the load.
        instance = this;
        serverDataComplete = new ServerDataContainer();
        if (loadData == null)
        {
            loadData = new NordaVel.Structs.EData();
            loadData.type = NordaVel.Structs.EType.LoadMap;
        }
    }
 
    public void OnEnable()
    {
    }

    public static MapDataLoader getInstance()
    {
        return instance;
    }

    // Use this for initialization
    protected void Start()
    {
        startTheLoading();
    }
    public void registerForProfileUpdateEvent(System.Action<ProfileData> listener)
    {
        profileUpdateEventListeners.Add(listener);
    }
    public void handleLoggingSuccess(object sender, TalkEventArgs.GenericEventArgs<string> e)
    {

        Debug.LogError("================ handleLoggingSuccess");
        // The event payload is stored as the shared device id and is used by the next load form
        // that gets built.
        deviceId = e.data_;
    }

    /// <summary>
    /// Each call starts a new LoadMapData coroutine, so two calls in a row run two loads that both
    /// end in onResponse.
    /// </summary>
    public void startTheLoading()
    {
        Debug.LogError("startTheLoading on object " + gameObject.name);
        isDataLoadingDone = false;
        StartCoroutine(LoadMapData());


    }

    /// <summary>
    /// Fallback order: the current value, then DeviceUUID.deviceID, then the stored "DeviceID"
    /// preference; the result is empty if all three are empty, and a found value is kept in the
    /// static field.
    /// </summary>
    public string getMyDeviceId()
    {
        Debug.Log("DeviceID: " + deviceId);
        if (string.IsNullOrEmpty(deviceId))
        {
            if (!string.IsNullOrEmpty(DeviceUUID.deviceID))
            {
                deviceId = DeviceUUID.deviceID;
                Debug.Log("DeviceID1: " + deviceId);
            }
            else if (!string.IsNullOrEmpty(AppPrefs.GetString("DeviceID")))
            {
                deviceId = AppPrefs.GetString("DeviceID");
                Debug.Log("DeviceID2: " + deviceId);
            }
        }
        return deviceId;
    }
    IEnumerator LoadMapData()
    {
		// Unlike getMyDeviceId, this always replaces the shared id with DeviceUUID.deviceID first
		// and uses the stored preference only when that is empty.
		deviceId = DeviceUUID.deviceID;
		
		 Debug.Log("id is here ... is1"+deviceId+" "+DeviceUUID.deviceID);
		
        if(String.IsNullOrEmpty(deviceId))
        {
            deviceId = AppPrefs.GetString("DeviceID", string.Empty);            
        }
		 Debug.Log("id is here ... is2"+deviceId+" "+DeviceUUID.deviceID);
		
        string localData = AppPrefs.GetString("local_" + type, string.Empty);
        string tutorial_player_id = AppPrefs.GetString("tutorial_player_jid", string.Empty);
        // Waits one frame at a time until MainApp and the current user's friend jid exist, because
        // the next condition dereferences both.
        while (null == MainApp.m_mainApp || MainApp.m_mainApp.CurrentUser.FriendJid == null)
        {
            yield return null;
        }

        // The server is asked whenever there is no cached text, or when the current user's jid
        // node differs from the stored tutorial player id. For example, if the cache is filled but
        // the stored id is empty and the node is not empty, a server request is still made.
        if (localData.Length < 1 || !MainApp.m_mainApp.CurrentUser.FriendJid.Node.Equals(tutorial_player_id))
        {
            
            
                Debug.LogError("Load Map Current Scene is " + UIConstants.currentScene);
                // The first load uses a Sync call at Normal priority, and later loads use Async at
                // Low. Arguments are evaluated left to right, so getMapLoadRequestForm has already
                // refilled loadData when it is passed.
                ServerConnector.wwwSync(new ServerRequestData(Singleton<SceneLoader>.Instance.firstLoad ? ServerCallType.Sync : ServerCallType.Async,
                getURLToLoad(), getMapLoadRequestForm(), onLoadMapServerResponse, true,
                Singleton<SceneLoader>.Instance.firstLoad ? ServerCallPriority.Normal : ServerCallPriority.Low, onLoadMapServerResponseError), loadData);
            
        }
        else
        {
            Debug.Log("Local data found.." + localData);
            // The cached text is wrapped as a response so it goes through the same onResponse
            // parsing; this path skips CallFirstLoadAsyncPackets.
            ServerResponseData srd = new ServerResponseData();
            srd.responseData = localData;
            yield return new WaitForSeconds(0.2f);
            onResponse(srd);
        }
    }

    /// <summary>
    /// Sends three requests to the same URL with an empty form, told apart only by the EData type.
    /// They use the same Sync/Async and priority choice as the main load and have no error handler.
    /// </summary>
    public void CallFirstLoadAsyncPackets()
    {

        var dailyGiftRequest = new ServerRequestData(Singleton<SceneLoader>.Instance.firstLoad ? ServerCallType.Sync : ServerCallType.Async,
                getURLToLoad(), getOtherMapLoadRequestForm(), onResponseDailyGift, true,
                Singleton<SceneLoader>.Instance.firstLoad ? ServerCallPriority.Normal : ServerCallPriority.Low,null);

        ServerConnector.wwwAsync(dailyGiftRequest, getOtherMapEData(NordaVel.Structs.EType.DailyGifts));


        var fightingLogsRequest = new ServerRequestData(Singleton<SceneLoader>.Instance.firstLoad ? ServerCallType.Sync : ServerCallType.Async,
                getURLToLoad(), getOtherMapLoadRequestForm(), onResponseFightingLogs, true,
                Singleton<SceneLoader>.Instance.firstLoad ? ServerCallPriority.Normal : ServerCallPriority.Low,null);

        ServerConnector.wwwAsync(fightingLogsRequest, getOtherMapEData(NordaVel.Structs.EType.FightingLogs));

        

        var singlePlayerMapRequest = new ServerRequestData(Singleton<SceneLoader>.Instance.firstLoad ? ServerCallType.Sync : ServerCallType.Async,
                getURLToLoad(), getOtherMapLoadRequestForm(), onResponseSinglePlayerMap, true,
                Singleton<SceneLoader>.Instance.firstLoad ? ServerCallPriority.Normal : ServerCallPriority.Low,null);
        ServerConnector.wwwAsync(singlePlayerMapRequest, getOtherMapEData(NordaVel.Structs.EType.SinglePlayerMap));

    }
	/// <summary>
	/// Re-requests only the single-player chapters, in the same way as the third request in
	/// CallFirstLoadAsyncPackets.
	/// </summary>
	public void CallSinglePlayerMap()
	{
		var singlePlayerMapRequest = new ServerRequestData(Singleton<SceneLoader>.Instance.firstLoad ? ServerCallType.Sync : ServerCallType.Async,
                getURLToLoad(), getOtherMapLoadRequestForm(), onResponseSinglePlayerMap, true,
                Singleton<SceneLoader>.Instance.firstLoad ? ServerCallPriority.Normal : ServerCallPriority.Low,null);
        ServerConnector.wwwAsync(singlePlayerMapRequest, getOtherMapEData(NordaVel.Structs.EType.SinglePlayerMap));

	}
    protected virtual string getURLToLoad()
    {
        return ServerUrls.url_saveLoadMap;
    }

    /// <summary>
    /// The gift is parsed only if the JSON has a "dayGift" key; otherwise the response is only
    /// logged.
    /// </summary>
    private void onResponseDailyGift(ServerResponseData data)
    {
        Debug.LogError("<color=green>Daily Gift is........</color>   " + data.responseData.ToString());

        Dictionary<string, object> MetaData = data.responseData.ToString().DictionaryFromJson();
        if (MetaData.ContainsKey("dayGift"))
        {
            ParseDailyGift(MetaData);
        }
    }

    /// <summary>
    /// Only the "adl" object is handed to ParseFightingLogsData, and it must be a JSON object or
    /// the cast throws.
    /// </summary>
    private void onResponseFightingLogs(ServerResponseData data)
    {
        Debug.LogError("Fighting logs are \n" + data.responseData.ToString());
        Dictionary<string, object> MetaData = data.responseData.ToString().DictionaryFromJson();
        if (MetaData.ContainsKey("adl"))
        {
            ParseFightingLogsData((Dictionary<string, object>)MetaData["adl"]);
        }

    }

    private void onResponseSinglePlayerMap(ServerResponseData data)
    {
        Debug.LogError("-------------------onResponseSinglePlayerMap------------------\n" + data.responseData.ToString());

        Dictionary<string, object> MetaData = data.responseData.ToString().DictionaryFromJson();
        ParseSinglePlayerMapData(MetaData);
    }
    /// <summary>
    /// Same parsing as onResponseSinglePlayerMap, but it must run as a coroutine and waits two
    /// seconds first.
    /// </summary>
    private IEnumerator onResponseSinglePlayerMapCO(ServerResponseData data)
    {
        yield return new WaitForSeconds(2);
        Debug.LogError("-------------------onResponseSinglePlayerMap------------------\n" + data.responseData.ToString());

        Dictionary<string, object> singlePlayerData = data.responseData.ToString().DictionaryFromJson();
        ParseSinglePlayerMapData(singlePlayerData);
    }

    private void onResponseGetAllAchievements(ServerResponseData data)
    {
        Debug.LogError("Achievement is " + data.responseData.ToString());
        ParseAllAchievementsData(data.responseData.ToString());

    }
    /// <summary>
    /// In the village scene the three extra requests are sent before the main response is parsed,
    /// so their replies may arrive during or after onResponse.
    /// </summary>
    private void onLoadMapServerResponse(ServerResponseData data)
    {
        if (UIConstants.currentScene == CurrentScene.VillageScene)
            CallFirstLoadAsyncPackets();

        onResponse(data);
        
    }


    /// <summary>
    /// Checks "data", "underAttack" and "insufficientResources" in that order and handles only the
    /// first one found; any other reply is only logged and written to the "Load" file. The response
    /// must be a string, or the cast throws.
    /// </summary>
    private void onResponse(ServerResponseData data)
    {
        // Save calls are enabled before parsing, even when the reply turns out to be an attack
        // lock or an error.
        MainApp.m_mainApp.SetUserCanInitiateSaveCall(true);
        Debug.LogError("response code=" + data.responseCode + " load data is =");
        Debug.LogError(data.responseData.ToString());
        string responseText = (string)data.responseData;
        MainApp.m_mainApp.WriteDataToFile("Load", responseText, false, false);
        Dictionary<string, object> MetaData = responseText.DictionaryFromJson();
        if (MetaData.ContainsKey("data"))
        {
            Dictionary<string, object> myData = (Dictionary<string, object>)MetaData["data"];
            onDataAvailable(myData);

            // Set even if onDataAvailable caught a parsing exception, because that method swallows
            // errors.
            isDataLoadingDone = true;

            onParsingComplete();
            // Applies achievement unlocks that ParseAchievementUnlockedData stored in MainApp
            // because they arrived before the achievement list existed.
            if (MainApp.m_mainApp.melvizoAchievementData != null)
            {
                ParseAchievementUnlockedData(MainApp.m_mainApp.melvizoAchievementData);
            }

        }
        else if (MetaData.ContainsKey("underAttack"))
        {
            Dictionary<string, object> myData = (Dictionary<string, object>)MetaData["underAttack"];
            string userId = myData["userId"].ToString();
            // The lock value must be an integer string; int.Parse throws on anything else, and a
            // missing "userId" or "lock" key throws too.
            int lockTime = int.Parse(myData["lock"].ToString());
            CurrentAttackScript.CreateCurrentAttackScreen(lockTime, userId);
        }
        else if(MetaData.ContainsKey("insufficientResources")){
            PopUpDetails.DisplayAlerts(UIFunctions.GetTextDataFromKey("NoGem"), false);
        }
    }
  
    private WWWForm getOtherMapLoadRequestForm()
    {
        return new WWWForm();
    }

    /// <summary>
    /// Builds a fresh descriptor that carries only the request type, for the extra first-load
    /// requests.
    /// </summary>
    private NordaVel.Structs.EData getOtherMapEData(NordaVel.Structs.EType argType)
    {
        return new NordaVel.Structs.EData { type = argType };
    }

    /// <summary>
    /// Besides building the form, this resets loadData to a plain load-map descriptor, clearing any
    /// id or attack flag set earlier by SetLoadDetails. firstLoad is sent as 1 or 0; for example,
    /// the first scene load sends 1.
    /// </summary>
    protected virtual WWWForm getMapLoadRequestForm()
    {
        string idToLoad = deviceId;
        string typeOfLoad = "lum";
        int firstLoad = Singleton<SceneLoader>.Instance.firstLoad ? 1 : 0;
        int languageId = 1;


        WWWForm form = new WWWForm();
        form.AddField(SDF.deviceId, idToLoad);
        form.AddField(SDF.type, typeOfLoad);
        form.AddField(SDF.languageId, languageId);
        form.AddField(SDF.firstLoad, firstLoad);

        if (loadData == null)
        {
            loadData = new NordaVel.Structs.EData();
        }
        loadData.type = NordaVel.Structs.EType.LoadMap;
        loadData.loadMapType = "lum";
        loadData.data = string.Empty;
        loadData.url = NordaVel.Structs.EUrlType.SaveLoadMap;
        loadData.IsAttack = "0";
        loadData.otherMapLoadType = OtherMapLoadType.none;
        
        return form;
    }

    /// <summary>
    /// Fills loadData for a load of another map: id goes into data and type into loadMapType, with
    /// defaults of no attack, the save/load URL and no special map type.
    /// </summary>
    protected virtual void SetLoadDetails(string id, string type
        , string isAttack = "0"
      , NordaVel.Structs.EUrlType url = NordaVel.Structs.EUrlType.SaveLoadMap
      , OtherMapLoadType maploadType = OtherMapLoadType.none)
    {
        if (loadData == null)
        {
            loadData = new NordaVel.Structs.EData();
        }
        loadData.type = NordaVel.Structs.EType.LoadMap;
        loadData.loadMapType = type;
        loadData.data = id;
        loadData.IsAttack = isAttack;
        loadData.url = url;
        loadData.otherMapLoadType = maploadType;
    }

    /// <summary>
    /// Parsing exceptions are written to the "Error" file and not rethrown, so onResponse still
    /// goes on to mark loading done.
    /// </summary>
    protected virtual void onDataAvailable(Dictionary<string, object> mapData)
    {
        try
        {
            serverDataComplete.initWithDictionary(mapData);
        }
        catch (Exception e)
        {
            MainApp.m_mainApp.WriteDataToFile("Error", e.ToString(), false, false);
        }

    }
    /// <summary>
    /// Takes map data from another source and runs the same completion without creating objects; it
    /// does not set isDataLoadingDone and does not catch parsing errors.
    /// </summary>
    public void onDataAvaialbleExternal(Dictionary<string, object> mapData)
    {
        serverDataComplete.initWithDictionary(mapData);
        loadAndCreate = false;
        onParsingComplete();
    }
    /// <summary>
    /// Replaces any earlier callback; once loading is done the new callback is ignored and only a
    /// log line is written.
    /// </summary>
    public void setLoadingDoneCallBack(System.Action callBack)
    {
        if (isDataLoadingDone)
        {
            Debug.LogError("loading is already done.");
            return;
        }
        onLoadingCompleteCallBack = callBack;
    }
    /// <summary>
    /// A forced update stops here, so no manager data is set and neither OnDataLoadComplete nor
    /// OnLoadComplete runs. Otherwise manager data is set first, then the data-loaded event fires,
    /// and then objects are created or loading completes.
    /// </summary>
    protected void onParsingComplete()
    {
        if (serverDataComplete.isForceUpdate)
        {
            return;
        }
        setNonBuildingData();
        OnDataLoadComplete();
        if (loadAndCreate)
        {
            // An existing creator on the same object is reused, and one is added only if none
            // exists; OnLoadComplete becomes its completion callback.
            ServerGameObjectsCreator serverCreator = gameObject.GetComponent<ServerGameObjectsCreator>();
            if (serverCreator == null)
            {
                serverCreator = gameObject.AddComponent<ServerGameObjectsCreator>();
            }
            serverCreator.startCreating(CreateAttackBuildings());
            Debug.LogError("OnLoadComplete Assign");
            serverCreator.onCreateDone = OnLoadComplete;
        }
        else
        {
            Debug.LogError("OnLoadComplete Called");
            OnLoadComplete();
        }
    }
    protected virtual void setNonBuildingData()
    {
        // The town-hall level is filled from getTownhallLevel, which prefers a headquarters
        // building already in the scene over the server value.
        DataManager.getInstance().MyVillageData = serverDataComplete.serverUserProfileData_s;
        DataManager.getInstance().MyVillageData._townHallLevel = getTownhallLevel();
        DataManager.getInstance().DeviceID = getMyDeviceId();
        DataManager.getInstance().shieldTimerData = serverDataComplete.shieldTimerData;
        DataManager.getInstance().remainingTimeToBurn = serverDataComplete.remainingTimeToBurn;

        AttackDataManager.getInstance().multiPlayerAttackdata = serverDataComplete.serverMetaData_s.MultiPlayerMapData;
        // Chapter data is copied only when a TutorialController exists and chapters were parsed;
        // otherwise AttackDataManager keeps its previous chapters.
        if (TutorialController.Instance != null && serverDataComplete.serverMetaData_s.singlePlayerChapters != null)
        {
            Debug.LogError("Setting single player map");
            AttackDataManager.getInstance().singlePlayerChapterData = serverDataComplete.serverMetaData_s.singlePlayerChapters;
        }
    }
    protected override void OnLoadComplete()
    {
        SetDataForUseInGame();
        base.OnLoadComplete();
    }

   /// <summary>
   /// Shield seconds are cast to int, dropping the fraction (59.9 becomes 59), and
   /// MyVillageData.reset is called after the scene data has been passed on.
   /// </summary>
   protected virtual void SetDataForUseInGame()
    {
        SceneData sData = new SceneData();

        sData.resources = serverDataComplete.serverUserProfileData_s.resources.curResources;
        sData.coins = serverDataComplete.serverUserProfileData_s.resources.curCoins;
        sData.shieldSeconds = (int)getInstance().getGameTimersToSet().getShieldSecondsRemaining();

        BaseController.instance.InitializeSceneData(sData);
        DataManager.getInstance().MyVillageData.reset();
    }
    protected virtual bool CreateAttackBuildings()
    {
        return false;
    }

    /// <summary>
    /// Empty until loading is done; appending string.Empty turns the id into a string.
    /// </summary>
    public string getMyUserId()
    {
        if (!isDataLoadingDone)
        {
            return string.Empty;
        }
        return serverDataComplete.serverUserProfileData_s._userId + string.Empty;
    }


    public static int getTownhallLevel()
    {
        // The first town hall on the map takes priority. After that comes the server's main
        // object level if it is positive, and otherwise 1.
        if (Singleton<BuildingManager>.Instance != null && Singleton<BuildingManager>.Instance.buildings[(int)BuildingsID.kMillitaryHeadquartor].Count > 0)
        {
            return Singleton<BuildingManager>.Instance.buildings[(int)BuildingsID.kMillitaryHeadquartor][0].baseProperty.level;
        }
        // Reads the static instance, so at least one loader must have run Awake when no
        // headquarters building exists.
        if (getInstance().serverDataComplete.mainObjectLevel > 0)
        {
            return getInstance().serverDataComplete.mainObjectLevel;
        }
        return 1;
    }
    /// <summary>
    /// These virtual getters expose parts of serverDataComplete, so a subclass can return data for
    /// a different map.
    /// </summary>
    public virtual GameObjectsData getGameObjectsToCreate()
    {
        return serverDataComplete.serverGameObjects_s;
    }
    public virtual GameTroopsData getGameTroopsToCreate()
    {
        return serverDataComplete.serverGameTroopsData_s;
    }

    public virtual GameTimersData getGameTimersToSet()
    {
        return serverDataComplete.serverGameTimersData_s;
    }
    public virtual ProfileData getOtherProfile()
    {
        return serverDataComplete.serverUserProfileData_s;
    }

    public virtual ProfileData getFirstUserProfile()
    {
        return DataManager.getInstance().MyVillageData;
    }

    /// <summary>
    /// Loot is not scaled here; the factor stays 1.
    /// </summary>
    public virtual float getLootMultiplier()
    {
        return 1.0f;
    }
    public virtual List<TroopData> GetBandBuildingTroops()
    {
        
        // Returns the CharacterManager's clan castle troop list itself, not data from
        // serverDataComplete.
        return Singleton<CharacterManager>.Instance.clanCastleTroops;
    }

    /// <summary>
    /// Rebuilds the achievement list whenever "data" exists; entry i of "pds" becomes event (i +
    /// 2), so the first entry is event 2. The achievement alert is raised whether or not anything
    /// was parsed.
    /// </summary>
    public virtual void ParseAllAchievementsData(string pds)
    {
        Dictionary<string, object> MetaData = pds.DictionaryFromJson();
        if (MetaData.ContainsKey("data"))
        {
            Dictionary<string, object> myData = (Dictionary<string, object>)MetaData["data"];
            serverDataComplete.serverUserProfileData_s.allAchievementData = new List<AchievementData>();
            if (myData.ContainsKey("pds"))
            {
                List<object> Pds = (List<object>)myData["pds"];
                for (int i = 0; i < Pds.Count; i++)
                {
                    AchievementData achievement = new AchievementData();
                    achievement.initWithString((AchievementsEvents)(i + 2), Pds[i].ToString());
                    serverDataComplete.serverUserProfileData_s.allAchievementData.Add(achievement);
                }
            }
        }
        MainApp.m_mainApp.AddAlertonAchievement();
    }

    /// <summary>
    /// Applied only when the achievement list is filled and the village scene is active; otherwise
    /// the data is stored in MainApp and applied by onResponse after the next map load.
    /// </summary>
    public virtual void ParseAchievementUnlockedData(List<NordaVel.Structs.MelvizoAchievementData> data)
    {

        if (serverDataComplete!=null && serverDataComplete.serverUserProfileData_s != null && serverDataComplete.serverUserProfileData_s.allAchievementData != null
            && serverDataComplete.serverUserProfileData_s.allAchievementData.Count > 0
            && UIConstants.currentScene == CurrentScene.VillageScene)
        {
            for (int i = 0; i < data.Count; i++)
            {
                // Ids are 1-based, so id 3 replaces list entry 2, keeps that entry's level and
                // shows the unlock UI for entry 2.
                int index = data[i].id;

                AchievementData achievementDataObj = new AchievementData();
                AchievementData achievementDatabeforeObj = serverDataComplete.serverUserProfileData_s.allAchievementData[index - 1];
                int level = achievementDatabeforeObj.level;
                string pds = string.Empty + level + string.Empty + data[i].currentvalue + string.Empty + data[i].isClaimable;
                achievementDataObj.initWithString((AchievementsEvents)(index + 1), pds);
                serverDataComplete.serverUserProfileData_s.allAchievementData[index - 1] = achievementDataObj;
                AchievementCompleted.CreateUI(data[i].level - 1, (index - 1));

            }

            if (HUD.instance)
            {
                HUD.instance.AddAlertonAchievement();
            }
            // Cleared so the next map load does not apply the same unlocks again.
            MainApp.m_mainApp.melvizoAchievementData = null;

        }
        else
        {
            MainApp.m_mainApp.melvizoAchievementData = data;
        }
    }

    /// <summary>
    /// Replaces entry id - 1 with the server-supplied pds string. The building action runs only
    /// when bdata, its action and the AchievementDetails instance all exist.
    /// </summary>
    public virtual void ParseAfterClaimedAchievementData(NordaVel.Structs.MelvizoAchievementData data,NordaVel.Structs.MelvizoBuildingData bdata)
    {
        int index = data.id;
        AchievementData achievement = new AchievementData();
        achievement.initWithString((AchievementsEvents)(index + 1), data.pds);
        serverDataComplete.serverUserProfileData_s.allAchievementData[index - 1] = achievement;
        if (bdata != null)
        {
            if (bdata.action != null)
            {
                if (AchievementDetails.Instance)
                {
                    bdata.action();
                }


            }
        }

        if (HUD.instance)
        {
            HUD.instance.AddAlertonAchievement();
        }
    }

    /// <summary>
    /// "dayGift" and "userGift" are required, and "userGift" needs at least three numeric items
    /// read as amount, type and index. Static gift data is replaced only if initWithData succeeds.
    /// </summary>
    public virtual void ParseDailyGift(Dictionary<string, object> MetaData)
    {
        string giftsStaticData = (string)MetaData["dayGift"];
        Debug.LogError(giftsStaticData);
        WeeklyGiftData weeklyGiftData = new WeeklyGiftData();
        if (weeklyGiftData.initWithData(giftsStaticData))
        {
            DataManager.getInstance().giftsStaticData = weeklyGiftData;

    }
        List<object> userGift = (List<object>)MetaData["userGift"];
        int amount = int.Parse(userGift[0].ToString());
        int type = int.Parse(userGift[1].ToString());
        int index = int.Parse(userGift[2].ToString());
        if (MetaData.ContainsKey("nextDayGiftTimer"))
        {
            // The next-gift timer is optional and is updated only when the key exists.
            DataManager.getInstance().nextDayGiftTime = int.Parse(MetaData["nextDayGiftTimer"].ToString());
        }

        // The constructor takes amount, index, type, in a different order from the list's amount,
        // type, index.
        serverDataComplete.serverMetaData_s.myCurrentGift = new UserGiftData(amount, index, type);
        MainApp.m_mainApp.GiftCallOut();

    }
    /// <summary>
    /// Both report lists are reset even when "al" or "dl" is missing. Entries whose initWithList
    /// fails are dropped, and the UI copies are updated only in the village scene.
    /// </summary>
    public virtual void ParseFightingLogsData(Dictionary<string, object> MetaData)
    {
        serverDataComplete.serverMetaData_s.attackReport = new List<ReportData>();
        if (MetaData.ContainsKey("al"))
        {
            List<object> attackData = (List<object>)MetaData["al"];
            foreach (List<object> data in attackData)
            {
                ReportData report = new ReportData();
                if (report.initWithList(data))
                {
                    serverDataComplete.serverMetaData_s.attackReport.Add(report);
                }
            }
            if (Singleton<SceneLoader>.Instance.myCurrentScene == CurrentScene.VillageScene)
                UIConstants._attackData = serverDataComplete.serverMetaData_s.attackReport;
        }
        serverDataComplete.serverMetaData_s.defenseReport = new List<ReportData>();
        if (MetaData.ContainsKey("dl"))
        {
            List<object> defenseData = (List<object>)MetaData["dl"];
            foreach (List<object> data in defenseData)
            {
                ReportData report = new ReportData();
                if (report.initWithList(data))
                {
                    serverDataComplete.serverMetaData_s.defenseReport.Add(report);
                }
            }
            if (Singleton<SceneLoader>.Instance.myCurrentScene == CurrentScene.VillageScene)
                UIConstants._defenseData = serverDataComplete.serverMetaData_s.defenseReport;
        }
        GameMetaData gameMetaData = serverDataComplete.serverMetaData_s;
        if (gameMetaData != null)
        {
            // Recent defenses since the last login set alert type 1; otherwise recent attacks set
            // 2. If there are neither, the stored value is left as it was.
            List<RecentAttackData> recentDefenses = gameMetaData.getRecentDefenses(serverDataComplete.serverGameTimersData_s.lastLoginTime);
            if (recentDefenses.Count > 0)
            {
                AppPrefs.SetInt("ReportAlertType", 1);
                Debug.LogError("Setting value to 1>>>>>>");
            }
            else if (gameMetaData.getRecentAttacks(serverDataComplete.serverGameTimersData_s.lastLoginTime).Count > 0)
            {
                AppPrefs.SetInt("ReportAlertType", 2);
                Debug.LogError("Setting value to 2>>>>>>");
            }
        }
        if (HUD.instance != null)
        {
            HUD.instance.AddAlertToRaid();
            HUD.instance.SceneTransitionFinished(CurrentScene.VillageScene);
        }
    }
    /// <summary>
    /// A chapter is locked when the chapter before it was not completed, and completed chapters are
    /// always unlocked. For example, completed, open, open gives unlocked, unlocked, locked.
    /// Chapters that fail to parse are skipped and do not affect the next one.
    /// </summary>
    public virtual void ParseSinglePlayerMapData(Dictionary<string, object> MetaData)
    {
        serverDataComplete.serverMetaData_s.singlePlayerChapters = new List<SinglePlayerChapterData>();
        if (MetaData.ContainsKey("single_map_data"))
        {
            List<object> chapterList = (List<object>)MetaData["single_map_data"];
            bool previousLocked = false;
            foreach (object data in chapterList)
            {
                SinglePlayerChapterData chapter = new SinglePlayerChapterData();
                if (chapter.initWithDictionary((Dictionary<string, object>)data))
                {

                    chapter.isLocked = previousLocked;
                    if (chapter.isCompleted > 0)
                    {
                        chapter.isLocked = false;
                        previousLocked = false;
                    }
                    else
                    {
                        previousLocked = true;
                    }

                    serverDataComplete.serverMetaData_s.singlePlayerChapters.Add(chapter);
                }

            }

        }
        AttackDataManager.getInstance().singlePlayerChapterData = serverDataComplete.serverMetaData_s.singlePlayerChapters;
        MainApp.m_mainApp.FireUpdateAttackDefendAchievement();
        MainApp.m_mainApp.FireSceneInView();
    }

    /// <summary>
    /// Only the "melvizo_id_null" message is handled: the scene loader shows a no-opponent message
    /// and forces a return to the village scene. Other errors are only logged.
    /// </summary>
    private void onLoadMapServerResponseError(ServerResponseData data)
    {
        Debug.LogError("Handle this error " + data.responseMsg);
        switch (data.responseMsg)
        {
            case "melvizo_id_null":
                Debug.LogError("Handling the case");
                Singleton<SceneLoader>.Instance.showMessage = "No opponent found this time. Please try after some time";
                Singleton<SceneLoader>.Instance.ForcelyChangeSceneTo(CurrentScene.VillageScene, false, true);

                break;
        }
    }
}
