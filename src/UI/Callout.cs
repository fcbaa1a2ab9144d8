using UnityEngine;

/// <summary>
/// The bubble over a generator whose stock can be collected.
/// </summary>
public class Callout : MonoBehaviour
{
    public BuildingController CurrentBuilding;

    /// <summary>
    /// Moves the generator's stock into the storages of its resource, keeping what does not fit,
    /// and says whether any of it went in. With showEffect the deposit plays the collection effect.
    /// </summary>
    public bool finalResorce(bool showEffect)
    {
        CollectorBuilding collector = CurrentBuilding.GetComponent<CollectorBuilding>();
        int amount = collector.currentResource[0];
        if (amount <= 0)
        {
            return false;
        }
        ResourceManager manager = Singleton<ResourceManager>.Instance;
        manager.isUpdateCallFromCollecterBuilding = showEffect;
        collector.currentResource[0] = manager.UpdateResources(amount, manager.GetResourceType((BuildingsID)CurrentBuilding.baseProperty.unitID));
        manager.isUpdateCallFromCollecterBuilding = false;
        return collector.currentResource[0] < amount;
    }
}
