using UnityEngine;

/// <summary>
/// The village's town hall, reachable through Instance while it stands, with its storage of the
/// three resources.
/// </summary>
public class TownHall : MonoBehaviour
{
    public static TownHall Instance;

    public TownHallMultiStorage townHallMultiStorage;

    private void Awake()
    {
        Instance = this;
        townHallMultiStorage = GetComponent<TownHallMultiStorage>();
    }

    private void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
