/// <summary>
/// One building on the map.
/// </summary>
public class BuildingController : MapObjectsController
{
    public BaseProperty baseProperty = new BaseProperty();
    public StorageBuilding storageBuilding;
    public MultipleStorageBuilding multiStorageBuilding;
    public bool upgradeArrowShown;
    public bool isSelected;

    /// <summary>The player picked this building on the map.</summary>
    public void OnSelect()
    {
        isSelected = true;
    }

    public void OnDeselect()
    {
        isSelected = false;
    }
}
