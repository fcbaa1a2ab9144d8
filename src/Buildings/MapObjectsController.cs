using UnityEngine;

/// <summary>
/// Anything that stands on the village map.
/// </summary>
public class MapObjectsController : MonoBehaviour
{
    public DamageReceiver damageReceiver;
}
