/// <summary>
/// One building on the map.
/// </summary>
public class BuildingController : MapObjectsController
{
    public BaseProperty baseProperty = new BaseProperty();
    public StorageBuilding storageBuilding;
    public MultipleStorageBuilding multiStorageBuilding;
    public bool upgradeArrowShown;
}
