/*
 * Keeps the village's flour, wood and hay stock, spread over per-type storage buildings and one
 * slot per type in the headquarters multi-storage, plus a separate coin balance. UpdateResources
 * picks the storages for a type, sorts them by level and hands them to
 * DistributeResourcesToStorages, which pools current stock, clears it, fills the headquarters slot
 * up to its capacity and splits the rest over the leveled storages; HUD labels and fill levels are
 * refreshed afterwards. GetTotalLoot separately sums each building's loot values into totalLoot
 * and stamps every building's initial and remaining attack loot. storageBuildingsReference is
 * shared state: it is only filled by UpdateResources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;


public class ResourceManager : Singleton<ResourceManager>
{

    /// <summary>
    /// Coin balance; only setCurrentCoins, IncrementCoins and DecrementCoins change it, and
    /// setCurrentCoins clamps negatives to zero.
    /// </summary>
    int CurrentCoins;
  public int test_shieldTime;

  /// <summary>
  /// When true, DistributeResourcesToStorages plays a collection particle effect for the
  /// headquarters and each storage it fills; Awake resets it to false.
  /// </summary>
  public bool isUpdateCallFromCollecterBuilding;
    public InputField deductResource;

    /// <summary>
    /// Set by GetTotalLoot from GetBattleMultiplier.
    /// </summary>
    public float battleMultiplier;
    /// <summary>
    /// Seventy percent of the summed loot, truncated: a sum of 1750 gives 1225.
    /// </summary>
    public int lootForFourthStar = 0;
    /// <summary>
    /// GetTotalLoot writes the same summed loot into both this and melvizoCurrentLoot.
    /// </summary>
    public int melvizoTotalLoot = 0;
    public int melvizoCurrentLoot = 0;
    /// <summary>
    /// Three loot slots filled by GetTotalLoot; GetTotalLootHelper puts wood in slot 0, flour in
    /// slot 1 and the remaining type in slot 2.
    /// </summary>
    public List<int> totalLoot;
    /// <summary>
    /// Excess-over-limit ratio last computed by LimitTheLoot.
    /// </summary>
    private float changePer;
    List<int> multipleRemainingAmount;
    /// <summary>
    /// Storages of the type last passed to UpdateResources, sorted by ascending level;
    /// SetFillLevelOfStoragesOfSameType iterates this list, so it stays null until UpdateResources
    /// has run once.
    /// </summary>
    public List<BuildingController> storageBuildingsReference; 

    List<int> displayResources;
    /// <summary>
    /// Per-slot storage totals written by SetTotalAmountForEachResource; its three-entry length,
    /// set in Start, bounds that loop.
    /// </summary>
    public List<int> totalAmountOfEachResource;
    /// <summary>
    /// One-shot flag: the next Update logs the three maximum capacities and clears it.
    /// </summary>
    public bool calculateLoot = false;
    public bool fourthStarGained;
    /// <summary>
    /// Only resourceWood and resourceFlour are written here, by DisplayUpdatedResources.
    /// </summary>
    public Text flourLoot,  woodLoot, hayLoot, resourceWood, resourceFlour;
    /// <summary>
    /// Seconds accumulated by Update.
    /// </summary>
    private float timeInterval;

    /// <summary>
    /// Returns the live totalLoot list itself, so a caller that changes entries changes this
    /// manager's loot.
    /// </summary>
    public List<int> TotalLoot {
        get {
            return totalLoot;
        }
        set {
            
        }
    }


    /// <summary>
    /// The id of the wood generator must be two above the flour generator for the loot loop to work.
    /// </summary>

    [SerializeField]
    BuildingsID startValueForGenerators = BuildingsID.FlourGenerator;

    /// <summary>
    /// GetTotalLoot reaches the storage ids by adding 0, 2 and 4 to this value,
    /// SetTotalAmountForEachResource by adding 2 × slot, and LimitTheLoot by adding the slot index.
    /// </summary>
    [SerializeField]
    BuildingsID startValueForStorages = BuildingsID.FlourStorage;

    public override void Awake()
    {
        // Runs the singleton base setup before the fields are reset.
        base.Awake();
        CurrentCoins = 0;
        isUpdateCallFromCollecterBuilding = false;
    }

    void Start()
    {
        base.Start();
        // The lists are created in Start, not Awake, so any call that indexes totalLoot or
        // totalAmountOfEachResource must come after Start has run.
        totalLoot = new List<int>() { 0, 0, 0 };
        displayResources = new List<int>() { 0, 0, 0 };
        multipleRemainingAmount = new List<int>() { 0, 0, 0 };
        totalAmountOfEachResource = new List<int>() { 0, 0, 0 };
    }

    void Update()
    {
        timeInterval += Time.deltaTime;
        // The first frame past 0.1 s jumps the timer to 10, so this window can match at most once.
        if (timeInterval > .1 && timeInterval < .5)
        {
            timeInterval = 10f;
        }
        if (calculateLoot == true)
        {
            // GetMaxResources reads the headquarters, so this needs one on the map.
            List<int> maxResources = GetMaxResources();
            foreach (int k in maxResources)
            {
                Debug.Log(k);
            }
            calculateLoot = false;
        }
    }


    /// <summary>
    /// updates the resource Values, returns the Remaining amount that could not be stored
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public int UpdateResources(int amount, ResourceType type, bool sceneLoad=false)
    {
        // Works out the storage id for the type, distributes the amount and returns what could not
        // be stored; a rejected request returns the whole amount untouched.
        BuildingsID storageId = (BuildingsID)(-1);
        int remainingAmount = 0;
        Debug.LogError("inside update resource type====="+type.ToString());
        // Hay maps to the oil storage id; any type outside the three gives (BuildingsID)(-1).
        storageId =  GetResourceStorageId(type);
        Debug.LogError("inside update resources============="+storageId);
        // The storage list is fetched fresh each call and kept in the shared field for
        // SetFillLevelOfStoragesOfSameType below.
        storageBuildingsReference = BuildingManager.Instance.GetStorageBuildingsWithId(storageId);
        // Ascending level order matters for the even split: lower-level storages are served first,
        // and their overflow and the integer-division remainder roll on to higher-level ones.
        storageBuildingsReference.Sort((obj1, obj2) => obj1.baseProperty.level.CompareTo(obj2.baseProperty.level));
       
        // sceneLoad becomes ignoreCurrentValue, so the amount replaces the stored total instead of
        // being added to it.
        remainingAmount = DistributeResourcesToStorages(storageBuildingsReference, amount, type,sceneLoad);

        SetFillLevelOfStoragesOfSameType();

        // Each HUD is updated only if present; the shown total includes the headquarters slot.
        if (HUD.instance)
        {
            HUD.instance.UpdateResourceLabels(GetTotalResourcesFromAllStorages(storageBuildingsReference, type), type);
        }

        if (SinglePlayerHUD.instance != null)
        {
            SinglePlayerHUD.instance.UpdateResourceLabels((int)type, GetTotalResourcesFromAllStorages(storageBuildingsReference, type), GetMaxResourcesFromAllStorages(storageBuildingsReference, type));
            
        }
        BuildingManager.Instance.SetUpgradeArrow();
        return remainingAmount;
    }
  public void AddResourcesWithDelay(int amount,ResourceType type) {
   // The deposit happens five seconds later through UpdateResources, and its remaining amount is
   // discarded; the coroutine stops if this object is destroyed first.
   StartCoroutine(AddResource(amount,type));
  }
    private IEnumerator AddResource(int amount,ResourceType type) {
        yield return new WaitForSeconds (5f);
        UpdateResources(amount,type,false);
   }
    /// <summary>
    /// This function sets the fill level for all the storages of same type.
    /// </summary>
    public void SetFillLevelOfStoragesOfSameType() {
        // Reads storageBuildingsReference, so it reflects the list from the most recent
        // UpdateResources call.
        foreach(BuildingController building in storageBuildingsReference){
            StorageBuilding storageBuilding = building.storageBuilding;
            storageBuilding.SetStorageLevel(storageBuilding);
        }
    }

    /// <summary>
    /// Writes to the first headquarters found and returns what its multi-storage could not hold;
    /// with no headquarters the [0] index throws.
    /// </summary>
    public int UpdateResourceForMultipleStorageBuilding(int resourceValue, ResourceType resourceType)
    {
        BuildingController buildingController = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
        return buildingController.multiStorageBuilding.UpdateResourceValue(resourceValue, resourceType);
    }

    /// <summary>
    /// Distributes the resource requested (negative or positive) to all the storages provided, returns the remaining amount
    /// </summary>
    /// <param name="storageReferance"></param>
    /// <param name="amount"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public int DistributeResourcesToStorages(List<BuildingController> storageReferance, int amount, ResourceType type, bool ignoreCurrentValue = false)
    {
        // Pools stock and redistributes it: headquarters slot first, then an even split over
        // storages with level above zero. Example: two storages holding 100 each, headquarters
        // slot 50 of capacity 200, deposit 300 gives a pool of 550; the headquarters takes 200,
        // the first storage is offered 350 / 2 = 175 and the second the rest.
        int currentTotalResources, currentMaxResources, storeResources;

        int remainingAmount = 0;

        int multiStorageBuildingRemainingAmount = 0;
        currentTotalResources = GetTotalResourcesFromAllStorages(storageReferance, type);
        // With ignoreCurrentValue the amount alone becomes the new pool.
        if (ignoreCurrentValue)
        {
            currentTotalResources = 0;
        }
        currentMaxResources = GetMaxResourcesFromAllStorages(storageReferance, type);

        Debug.Log("current total resources : " + currentTotalResources + " curMax " + currentMaxResources);

        // A withdrawal larger than the pool is refused before anything changes, returning the
        // amount.
        if (currentTotalResources + amount < 0)
        {
            //sorry bud
           return amount;
        }
        else if (currentTotalResources == currentMaxResources && amount>0)
        {
            return amount;
        }
            // Clearing happens only after both refusals, so refused calls leave stock as it was;
            // from here the whole pool is rewritten.
            SetTotalresourceToZero(storageReferance, type);
            currentTotalResources += amount;

            // Storages at level zero get no share; when none are leveled the loop below does
            // nothing and the pool after the headquarters step is returned as overflow.
            int storagesLeft = storageReferance.FindAll(controller => controller.baseProperty.level > 0).Count;

            // The headquarters slot for a type is its enum value minus one; a pool at or above
            // that capacity fills the slot and keeps the excess for storages.
            if (Math.Abs(currentTotalResources) >= TownHall.Instance.townHallMultiStorage.maxResourceCapacity[(int)type - 1])
            {
                if (currentTotalResources > 0)
                {
                    multiStorageBuildingRemainingAmount = UpdateResourceForMultipleStorageBuilding(TownHall.Instance.townHallMultiStorage.maxResourceCapacity[(int)type - 1], type);
                    currentTotalResources -= TownHall.Instance.townHallMultiStorage.maxResourceCapacity[(int)type - 1];
                }
                else
                {
                    multiStorageBuildingRemainingAmount = UpdateResourceForMultipleStorageBuilding(-TownHall.Instance.townHallMultiStorage.maxResourceCapacity[(int)type - 1], type);
                    currentTotalResources += TownHall.Instance.townHallMultiStorage.maxResourceCapacity[(int)type - 1];
                }
            }
            else
            {
                // The whole pool fits in the headquarters slot, so the storages below are each
                // given zero.
                multiStorageBuildingRemainingAmount = UpdateResourceForMultipleStorageBuilding(currentTotalResources, type);
           
            if(isUpdateCallFromCollecterBuilding) {
                ParticleEffects.Instance.PlayResourceCollectionEffect(BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0], multiStorageBuildingRemainingAmount, currentTotalResources); 
            }

                currentTotalResources = 0;


            }

            foreach (BuildingController controller in storageReferance)
            {
                if (controller.baseProperty.level > 0)
                {
                    // Divides what is left by the storages still to serve: a pool of 10 over three
                    // storages gives 3, then 7 / 2 = 3, then the last gets 4.
                    storeResources = currentTotalResources / storagesLeft; 
                    storagesLeft--;
                    currentTotalResources -= storeResources;
                    // Whatever the storage rejects goes back into the pool for the storages after
                    // it.
                    remainingAmount = controller.GetComponent<StorageBuilding>().UpdateResourceValue(storeResources);
                    //this event should only be run on deposit resources.
                    currentTotalResources += remainingAmount;
                    if (isUpdateCallFromCollecterBuilding)
                    {
                        ParticleEffects.Instance.PlayResourceCollectionEffect(controller, remainingAmount, storeResources);
                    }



                }
            }
        BuildingManager.Instance.SetUpgradeArrow();

        // What the last storages could not take; 0 when everything fit.
        return currentTotalResources;
    }

    public void SetTotalresourceToZero(List<BuildingController> referenceOfStorages, ResourceType type)
    {
        // Clears slot 0 of each listed storage and the headquarters slot for the type; with no
        // headquarters only the storages are cleared and a log line is written.
        foreach (BuildingController building in referenceOfStorages)
        {
           
            building.GetComponent<StorageBuilding>().currentResource[0] = 0;
        }

        if (BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor).Count > 0)
        {
            BuildingController townHall = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
            townHall.multiStorageBuilding.resourceValues[(int)type - 1] = 0;
        }
        else
        {
            UnityEngine.Debug.Log("no " + BuildingsID.kMillitaryHeadquartor + " on map ");
        }
        
    }


    /// <summary>
    /// this function Gets the total amount of resources for a particular type of resource from all the storages of the same type of resource.

    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int GetTotalResources(ResourceType type)
    {
        BuildingsID storageId = (BuildingsID)(-1);
        // Maps the type to its storages, then adds the headquarters slot through
        // GetTotalResourcesFromAllStorages.
        storageId = GetResourceStorageId(type);
        List<BuildingController> storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(storageId);
        return GetTotalResourcesFromAllStorages(storageBuildings, type);
    }

    /// <summary>
    /// gets the total resources of the storages provided
    /// </summary>
    /// <param name="storageBuildings"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public int GetTotalResourcesFromAllStorages(List<BuildingController> storageBuildings, ResourceType type)
    {
        // Storage sum plus the headquarters slot; with no headquarters only the storages count.
        int TotalResources = GetTotalResources(storageBuildings);
        if (BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor).Count > 0)
        {
            TotalResources += GetTotalResourcesFromMultiStorageBuildings(BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0], type);
        }
        else
        {
            UnityEngine.Debug.Log("no " + BuildingsID.kMillitaryHeadquartor + " on map ");
        }
        return TotalResources;
    }


    /// <summary>
    /// gets the maximum resources of the storages provided
    /// </summary>
    /// <param name="storageBuildings"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public int GetMaxResourcesFromAllStorages(List<BuildingController> storageBuildings, ResourceType type)
    {
        // Capacity counterpart of the total above, adding the headquarters slot capacity when one
        // exists.
        int TotalResources = GetMaxResources(storageBuildings);
        if (BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor).Count > 0)
        {
            TotalResources += GetMaxResourcesFromMultiStorageBuildings(BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0], type);
        }
        else
        {
            UnityEngine.Debug.Log("no " + BuildingsID.kMillitaryHeadquartor + " on map ");
        }
        return TotalResources;
    }
    /// <summary>
    /// Sums slot 0 of each storage, the only slot a single-type storage uses here; an empty list
    /// gives 0.
    /// </summary>
    public int GetTotalResources(List<BuildingController> storageBuildings)
    {
        int TotalResources = 0;
        if (storageBuildings.Count > 0)
        {
            foreach (BuildingController controller in storageBuildings)
            {
               
                TotalResources += controller.GetComponent<StorageBuilding>().currentResource[0];
            }
        }
        return TotalResources;
    }

    /// <summary>
    /// Sums slot-0 capacity the same way.
    /// </summary>
    public int GetMaxResources(List<BuildingController> storageBuildings)
    {
        int TotalResources = 0;
        if (storageBuildings.Count > 0)
        {
            foreach (BuildingController controller in storageBuildings)
            {
               
                TotalResources += controller.GetComponent<StorageBuilding>().maxResourceCapacity[0];
            }
        }
        return TotalResources;
    }

    /// <summary>
    /// Slot index is the resource enum value minus one, matching the capacity lookup in
    /// DistributeResourcesToStorages.
    /// </summary>
    public int GetTotalResourcesFromMultiStorageBuildings(BuildingController headquarters, ResourceType type)
    {
        return headquarters.multiStorageBuilding.resourceValues[(int)type - 1];
    }

    public int GetMaxResourcesFromMultiStorageBuildings(BuildingController headquarters, ResourceType type)
    {
        return headquarters.multiStorageBuilding.maxResourceCapacity[(int)type - 1];
    }


    /// <summary>
    /// Provide the function with the amount that requires to be present in the given resource 
    /// </summary>
    /// <param name="type"></param>
    /// <param name="amount"></param>
    /// <returns></returns>
    public bool IsResourceAvailable(ResourceType type, int amount)
    {
        // Counts storage stock plus the headquarters slot and tests it against amount inclusively:
        // needing 500 with 300 + 250 on hand is true.
        bool isResourceAvailable = false;
        BuildingsID storageId = (BuildingsID)(-1);
        int TotalResources = 0;
        storageId = GetResourceStorageId(type);
        List<BuildingController> storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(storageId);

        if (storageBuildings.Count > 0)
        {
            TotalResources = GetTotalResources(storageBuildings);
        }

        // Requires a headquarters; an empty list throws here.
        BuildingController multiStorageBuilding = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
        
        TotalResources += GetTotalResourcesFromMultiStorageBuildings(multiStorageBuilding, type);
        if (TotalResources >= amount)
        {
            isResourceAvailable = true;
        }
        return isResourceAvailable;
    }


    public BuildingsID GetResourceStorageId(ResourceType type)
    {
        // Returns (BuildingsID)(-1) for any type outside the three cases.
        BuildingsID storageId = (BuildingsID)(-1);
        switch (type)
        {
            case ResourceType.Flour:
                storageId = BuildingsID.FlourStorage;
                break;
            case ResourceType.Wood:
                storageId = BuildingsID.WoodStorage;
                break;
            case ResourceType.Hay:
                storageId = BuildingsID.kDarkOilStorage;
                break;
            default:
                break;
        }
        return storageId;
            
    }

    public ResourceType GetResourceType(BuildingsID Id)
    {
        // Generator and storage ids of a type map to the same resource; other ids give
        // (ResourceType)(-1).
        ResourceType resource =(ResourceType)(-1);
        switch(Id)
        {
            case BuildingsID.FlourGenerator:
            case BuildingsID.FlourStorage:
                resource = ResourceType.Flour;
                break;
            case BuildingsID.WoodGenerator:
            case BuildingsID.WoodStorage:
                resource = ResourceType.Wood;
                break;
            case BuildingsID.kDarkOilDrill:
            case BuildingsID.kDarkOilStorage:
                resource = ResourceType.Hay;
                break;
            default:
                break;
        }
        return resource;
    }

    public int RequiredResources(ResourceType type, int amount)
    {
        // Returns only the stock in the type's storage buildings, without the headquarters slot; 0
        // when there are none.
        int availableResources = 0;
        BuildingsID storageId =  GetResourceStorageId(type);
        List<BuildingController> storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(storageId);

        if (storageBuildings.Count > 0)
        {
            availableResources = GetTotalResources(storageBuildings);
        }
        return availableResources;
    }



    /// <summary>
    /// Called post battle if all resources need to be saved onto the server.
    /// </summary>
    /// <param name="wood"></param>
    /// <param name="flour"></param>
    /// <param name="hay"></param>
    private void saveLootOnServer(int wood, int flour, int hay)
    {

        // Posts both player ids and the loot as one comma-joined field in wood, flour, hay order,
        // e.g. 120, 300 and 0 become "120,300,0"; errorSavingLoot is passed as the response
        // callback.
        WWWForm form = new WWWForm();
        form.AddField(SDF.userId, DataManager.getInstance().MyVillageData._userId);
        form.AddField(SDF.enemyId, DataManager.getInstance().OtherVillageData._userId);
        form.AddField(SDF.data, wood + "," + flour + "," + hay);

        ServerConnector.wwwAsync(new ServerRequestData(ServerCallType.Extra, ServerUrls.url_saveDefenderMapLoot, form, null, false, ServerCallPriority.Normal, errorSavingLoot));

    }


    void errorSavingLoot(ServerResponseData data)
    {
    }
    /// <summary>
    /// this function gets the total amount of resources from all the storages.  
    /// </summary>
    /// <returns></returns>
    public void GetTotalLoot( bool saveOnServer=false)
    {
        // Level arguments do not affect the result; see GetBattleMultiplier.
        battleMultiplier = GetBattleMultiplier(7, 6);

        // Slots are zeroed first, so each call recomputes loot from scratch.
        for (int l = 0; l < totalLoot.Count; l++)
        {
            totalLoot[l] = 0;
        }

        // Offsets 0, 2 and 4 from the first storage id; types with no buildings on the map are
        // skipped.
        for (int i = 0; i < 5; i += 2)
        {
           
           BuildingsID Id = (BuildingsID)(-1);
	     Id =  (BuildingsID)((int)startValueForStorages + i);
         List<BuildingController> resourceRef =    BuildingManager.Instance.GetBuildingWithId(Id);
          if(resourceRef.Count == 0)
            {

             continue;

            }
            GetTotalLootHelper(resourceRef);
        }

        // Hay storages are added separately by their own id.
        List<BuildingController> hayStorages =    BuildingManager.Instance.GetBuildingWithId(BuildingsID.kDarkOilStorage);

        if(hayStorages.Count > 0)
        {
            GetTotalLootHelper(hayStorages);
        }

        //limit the loot only for resources
        LimitTheLoot(totalLoot);

        // Offsets 0 and 2 cover two generator types; the oil drill is added below by its own id.
        for (int i = 0; i < 3; i += 2)
        {
           
           BuildingsID Id = (BuildingsID)(-1);
	     Id =  (BuildingsID)((int)startValueForGenerators + i);
         List<BuildingController> resourceRef =    BuildingManager.Instance.GetBuildingWithId(Id);
          if(resourceRef.Count == 0)
            {

             continue;

            }
            GetTotalLootHelper(resourceRef);
        }

        List<BuildingController> hayGenerators =   BuildingManager.Instance.GetBuildingWithId(BuildingsID.kDarkOilDrill);

        if(hayGenerators.Count > 0)
        {
            GetTotalLootHelper(hayGenerators);
        }

        // Headquarters loot is added to all three slots; this indexes the headquarters and throws
        // if none exists.
        AddTownHallLoot();

        // Sums all three types; e.g. 1000 + 500 + 250 gives 1750, so lootForFourthStar is 1225.
        int tempLoot = 0;
        for(int i=0;i<totalLoot.Count;i++)
        {
            tempLoot += totalLoot[i];
        }

        lootForFourthStar = (int)(0.7f * tempLoot);
        melvizoTotalLoot = tempLoot;
        melvizoCurrentLoot =tempLoot;

        // Saving runs only when asked and no single-player map is selected (id zero or below).
        if (saveOnServer && AttackDataManager.getInstance().SelectedSinglePlayerMapID<=0)
        {
            saveLootOnServer(totalLoot[0], totalLoot[1], totalLoot[2]);
            // SelectedHouseIndex is one-based; 0 gives -1 and skips writing loot back into the
            // attack data.
            int villageIndex = AttackDataManager.getInstance().SelectedHouseIndex - 1;
            if (villageIndex >= 0)
            {
                MultiPlayerMapIdData map = AttackDataManager.getInstance().multiPlayerAttackdata[villageIndex];
                map.SetLoots(totalLoot[0], totalLoot[1], totalLoot[2], 0);
                // The entry is written back into the list after SetLoots.
                AttackDataManager.getInstance().multiPlayerAttackdata[villageIndex] = map;
            }
        }
    }

    public void AddTownHallLoot()
    {
        // Each headquarters loot slot is added to totalLoot and also becomes both the initial and
        // remaining attack loot for that slot.
        BuildingController tempBuilding = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
        totalLoot[0] += tempBuilding.multiStorageBuilding.lootResource[0];
        tempBuilding.multiStorageBuilding.attackRemainingLoot[0] = tempBuilding.multiStorageBuilding.lootResource[0];
        tempBuilding.multiStorageBuilding.attackInitialLoot[0] = tempBuilding.multiStorageBuilding.lootResource[0];
        totalLoot[1] += tempBuilding.multiStorageBuilding.lootResource[1];
        tempBuilding.multiStorageBuilding.attackRemainingLoot[1] = tempBuilding.multiStorageBuilding.lootResource[1];
        tempBuilding.multiStorageBuilding.attackInitialLoot[1] = tempBuilding.multiStorageBuilding.lootResource[1];
        totalLoot[2] += tempBuilding.multiStorageBuilding.lootResource[2];
        tempBuilding.multiStorageBuilding.attackRemainingLoot[2] = (int)(float)(tempBuilding.multiStorageBuilding.lootResource[2]);
        tempBuilding.multiStorageBuilding.attackInitialLoot[2] = (int)(float)(tempBuilding.multiStorageBuilding.lootResource[2]);
    }


    public void GetTotalLootHelper(List<BuildingController> resourceRef)
    {
        // The type is read from the first building, so the list must be non-empty and hold one
        // building type.
        BuildingsID Id = (BuildingsID)resourceRef[0].baseProperty.unitID;
        int index = 0;
        if ((Id == BuildingsID.WoodStorage)||(Id == BuildingsID.WoodGenerator))
        {
            index = 0;
        }
        else if ((Id == BuildingsID.FlourStorage)||(Id == BuildingsID.FlourGenerator))
        {
            index = 1;
        }
        else
        {
            index = 2;
        }


        if ((Id == BuildingsID.FlourStorage)
            || (Id == BuildingsID.WoodStorage)
            || (Id == BuildingsID.kDarkOilStorage)
            )
        {
            foreach (BuildingController controller in resourceRef)
            {
                // Initial loot is slot-0 loot truncated to int; remaining loot restarts at that
                // value for the new attack.
                controller.GetComponent<StorageBuilding>().attackInitialLoot = (int)(controller.GetComponent<StorageBuilding>().lootResource[0]);
                controller.GetComponent<StorageBuilding>().attackRemainingLoot = controller.GetComponent<StorageBuilding>().attackInitialLoot;
                totalLoot[index] += controller.GetComponent<StorageBuilding>().attackInitialLoot;
            }
        }
        else if ((Id == BuildingsID.FlourGenerator)
            || (Id == BuildingsID.WoodGenerator)
            || (Id == BuildingsID.kDarkOilDrill)
            )
        {
            foreach (BuildingController controller in resourceRef)
            {
                // Generators take the same steps through their CollectorBuilding component.
                controller.GetComponent<CollectorBuilding>().attackInitialLoot = (int)(controller.GetComponent<CollectorBuilding>().lootResource[0]);
                controller.GetComponent<CollectorBuilding>().attackRemainingLoot = controller.GetComponent<CollectorBuilding>().attackInitialLoot;
                totalLoot[index] += controller.GetComponent<CollectorBuilding>().attackInitialLoot;
            }
        }

        else if (Id == BuildingsID.kBandHQ)
        {
            // Copies all three loot slots of the first building's multi-storage and adds each to
            // the matching totalLoot slot.
            for (int i = 0; i < 3; i++)
            {
                resourceRef[0].GetComponent<MultipleStorageBuilding>().attackInitialLoot[i] = resourceRef[0].GetComponent<MultipleStorageBuilding>().lootResource[i];
            }
            for (int i = 0; i < 3; i++)
            {
                totalLoot[i] += resourceRef[0].GetComponent<MultipleStorageBuilding>().attackInitialLoot[i];
            }
        }

        else
        {
            // Ids outside the listed ones add nothing; only a log line is written.
            Debug.Log(" YOU A DOING SOMTHING TERRIBLY WRONG IN LOOT CALCULATION");
        }
    }

    public void LimitTheLoot(List<int> totalLoot)
    {
        // For each slot above the limit, the excess is taken as a fraction of the limit: loot of
        // 1.5 × the limit gives 0.5.
        for(int i = 0 ;i<totalLoot.Count;i++)
        {
            if(totalLoot[i]> Constant.LOOT_LIMIT_FOR_STORAGES)
            {
                float remainingResource = totalLoot[i]- Constant.LOOT_LIMIT_FOR_STORAGES;

                changePer = remainingResource/Constant.LOOT_LIMIT_FOR_STORAGES;

                LimitTheLootHelper(changePer,(BuildingsID)((int)startValueForStorages+i));

            }
        }
    }

    public void LimitTheLootHelper(float change,BuildingsID Id)
    {
    }

    public float GetBattleMultiplier(int defenderTHLevel,int attackerTHLevel)
    {
        // Both level arguments are ignored; the value comes from the map data loader.
        return MapDataLoader.getInstance().getLootMultiplier();
    }

    public List<int> GetCurrentResources()
    {
        // Returns wood, flour and hay totals in that order, each including the headquarters slot;
        // the [0] index below still needs a headquarters after the logs.
        List<BuildingController> Townhall = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor);
        if(Townhall==null)
        {
            Debug.LogError("error getting buildings list with id "+BuildingsID.kMillitaryHeadquartor);
        }
        else if(Townhall.Count<=0)
        {
            Debug.LogError("building list for id "+BuildingsID.kMillitaryHeadquartor+" is empty ");
        }
        BuildingController multiStorageBuilding = Townhall[0];
        List<int> currentResources = new List<int>();
        List<BuildingController> storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(BuildingsID.WoodStorage);
        currentResources.Add(GetTotalResourcesFromAllStorages(storageBuildings, ResourceType.Wood));
        storageBuildings = BuildingManager.Instance.GetBuildingWithId(BuildingsID.FlourStorage);
        currentResources.Add(GetTotalResourcesFromAllStorages(storageBuildings, ResourceType.Flour));
        storageBuildings = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kDarkOilStorage);
        currentResources.Add(GetTotalResourcesFromAllStorages(storageBuildings, ResourceType.Hay));
        return currentResources;
    }

    /// <summary>
    /// gets the current capacity of that building
    /// </summary>
    /// <param name="building">uses GetCompoenent inside function, costly function; please try to use this function when functions like click, update ect, </param>
    /// <returns></returns>
    public int GetCurrentResourceValue(BuildingController building)
    {
        // A collector component is checked before a storage one; a building with neither reports
        // 0.
        if (building.GetComponent<CollectorBuilding>() != null)
        {
            return building.GetComponent<CollectorBuilding>().currentResource[0];
        }
        else if (building.GetComponent<StorageBuilding>() != null)
        {
            return building.GetComponent<StorageBuilding>().currentResource[0];
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// gets the maximum amount for each of the resources from all the storages
    /// </summary>
    /// <returns></returns>
    public List<int> GetMaxResources()
    {
        // Capacities in wood, flour, hay order, each including the headquarters slot capacity.
        BuildingController multiStorageBuilding = BuildingManager.Instance.GetBuildingWithId(BuildingsID.kMillitaryHeadquartor)[0];
        List<int> maxResources = new List<int>();
        List<BuildingController> storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(BuildingsID.WoodStorage);
        maxResources.Add(GetMaxResourcesFromAllStorages(storageBuildings, ResourceType.Wood));
        storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(BuildingsID.FlourStorage);
        maxResources.Add(GetMaxResourcesFromAllStorages(storageBuildings, ResourceType.Flour));
        storageBuildings = BuildingManager.Instance.GetStorageBuildingsWithId(BuildingsID.kDarkOilStorage);
        maxResources.Add(GetMaxResourcesFromAllStorages(storageBuildings, ResourceType.Hay));
        return maxResources;
    }

    /// <summary>
    /// converts the provided amount of particular resource to its corresponding coin value
    /// </summary>
    /// <param name="type"></param>
    /// <param name="amount"></param>
    /// <returns></returns>
    public int ConvertResourceToCoins(ResourceType type, int amount)
    {
        int convertedValue = 0;

        // Non-hay is 5^(log10(amount) − 2): 10000 gives 25 and 100 gives 1; hay drops the −2, so
        // 100 gives 25.
        if (type != ResourceType.Hay)
            convertedValue = (int)(Math.Pow(5, (Math.Log10(amount) - 2)));
        else
            convertedValue = (int)(Math.Pow(5, (Math.Log10(amount) ) ));

        // Results below 1 are raised to 1; amount 0 gives log10 of minus infinity and a power of
        // 0, so the result is also 1.
        return Math.Max(convertedValue, 1);
    }

    public void setCurrentCoins(int coins)
    {
        // Ignored in the attack scene; elsewhere negatives clamp to zero and no HUD is updated.
        if (UIConstants.currentScene == CurrentScene.AttackScene)
        {
            return;
        }
        CurrentCoins = coins;

        if (coins<0)
        {
            CurrentCoins = 0;
        }
    }
    public int GetCurrentCoins()
    {
        return CurrentCoins;
    }

    public void SetTotalAmountForEachResource()
    {  
        int i;

        // Storage ids step by two from startValueForStorages, one per slot, and headquarters stock
        // is not counted.
        BuildingsID storageId = startValueForStorages;
        // Each total overwrites its slot, and only storage-building stock is counted.
        for (i = 0; i < totalAmountOfEachResource.Count; i++)
        {
            List<BuildingController> resourceRef = BuildingManager.Instance.GetStorageBuildingsWithId((BuildingsID)((int)storageId + 2 * i));
            totalAmountOfEachResource[i] = GetTotalResources(resourceRef);
        }
    }

    public override void SceneLoaded(CurrentScene newScene)
    {
    }

    public void DisplayUpdatedResources()
    {
        // Needs a headquarters, since GetCurrentResources indexes it; slot 1 is flour and slot 0
        // is wood.
        List<int> amount = GetCurrentResources();
        resourceFlour.text = "Amrit:" + amount[1];
        resourceWood.text = "Stone:" + amount[0];

        
    }

    /// <summary>
    /// Adds coins to the main store and updates the UI Label.
    /// </summary>
    /// <param name="coinCount"></param>
    public void IncrementCoins(int coinCount)
    {
        // The sign is dropped, so -5 adds 5 like +5; Math.Abs throws OverflowException for
        // int.MinValue.
        coinCount = Math.Abs(coinCount);

        CurrentCoins += coinCount;
        if (HUD.instance != null)
        {
            HUD.instance.updateCoins(CurrentCoins);
        }   
    }

    public void IncrementCoinsWithDelay(int amount)
    {
        // Waits one second, plays a sound effect, then increments; the coroutine stops if this
        // object is destroyed first.
        StartCoroutine(AddCoins(amount));
    }

    IEnumerator AddCoins(int amount)
    {
        yield return new WaitForSeconds(1f);
        SoundHub.getInstance().PlaySoundEffects(4);
        IncrementCoins( amount);
    }
    /// <summary>
    /// Check if the store has the demanded coins.
    /// </summary>
    /// <param name="coinCount"></param>
    public bool CheckForCoins(int coinCount)
    {
        // Only checks the balance without deducting; a shortfall opens a shop prompt in the
        // village scene and just returns false elsewhere.
        coinCount = Math.Abs(coinCount);
        if (coinCount <= CurrentCoins)
        {
            return true;
        }
        else
        {
            if (SceneLoader.Instance.myCurrentScene == CurrentScene.VillageScene)
            {
                PopUpDetails.CreateOkPop(UIFunctions.GetTextDataFromKey("Entershop"), UIFunctions.GetTextDataFromKey("NoGem"), () =>
                {
                    Shop.Show();
                });

            }
            return false;
        }
    }

    public bool DecrementCoins(int coinCount, bool playCoinSound)
    {
        coinCount = Math.Abs(coinCount);
        // Coins are taken only when the full amount is available; otherwise nothing changes and a
        // popup explains the shortfall, offering the shop only in the village scene.
        if (coinCount <= CurrentCoins)
        {
            CurrentCoins -= coinCount;

            if (HUD.instance != null)
            {
                HUD.instance.updateCoins(CurrentCoins);
            }

            // The single-player HUD shows coins through its gem label.
            if (SinglePlayerHUD.instance != null)
            {
                SinglePlayerHUD.instance.SetGemLabel(CurrentCoins);
            }

            if (playCoinSound)
            {
                SoundHub.getInstance().PlaySoundEffects(4);
            }

            return true;
        }
        else
        {
            if (SceneLoader.Instance.myCurrentScene == CurrentScene.VillageScene)
            {
                PopUpDetails.CreateOkPop(UIFunctions.GetTextDataFromKey("Entershop"), UIFunctions.GetTextDataFromKey("NoGem"), () =>
                {
                    Shop.Show();
                });
            }
            else
            {
                PopUpDetails.CreateOkPop(UIFunctions.GetTextDataFromKey("Sorry"), UIFunctions.GetTextDataFromKey("NoGem"), null);

            }

            return false;
        }
    }

    private float GetStorageLootMultiplier()
    {
        // Replays use the full value; other scenes apply the storage loot factor.
        if (BaseController.instance.currentScene == CurrentScene.ReplayScene)
        {
            return 1f;
        }
        return Constant.LOOT_FACTOR_FOR_RESOURCE_STORAGES;
    }

    private float GetGeneratorLootMultiplier()
    {
        // Same rule for generators with the generator loot factor.
        if (BaseController.instance.currentScene == CurrentScene.ReplayScene)
        {
            return 1f;
        }
        return Constant.LOOT_FACTOR_FOR_RESOURCE_GENERATORS;
    }
    void OnDestroy()
    {
        base.OnDestroy();
    }
}
