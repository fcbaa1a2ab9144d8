using UnityEngine;

/// <summary>
/// The buttons over a tapped building; a trap that has fired shows its rearm button.
/// </summary>
public class BuildingButton : MonoBehaviour
{
    public static BuildingButton instance;

    public BuildingController building;
    public UIButton rearmButton;

    public static void CreateBuildingButtons(BuildingController building)
    {
        if (instance)
        {
            DestroyImmediate(instance.gameObject);
        }
        instance = new GameObject("BuildingButtons").AddComponent<BuildingButton>();
        instance.building = building;
        GameObject rearm = new GameObject("Rearm");
        rearm.transform.SetParent(instance.transform);
        instance.rearmButton = rearm.AddComponent<UIButton>();
        TrapBuilding trap = building.GetComponent<TrapBuilding>();
        rearm.SetActive(trap != null && !trap.isArmed);
    }

    /// <summary>
    /// The rearm button: rearms the trap and closes the buttons.
    /// </summary>
    public void OnRearmPressed()
    {
        building.GetComponent<TrapBuilding>().RearmTrap();
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
