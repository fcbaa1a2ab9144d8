using UnityEngine;

/// <summary>
/// Anything that stands on the village map.
/// </summary>
public class MapObjectsController : MonoBehaviour
{
    public DamageReceiver damageReceiver;

    /// <summary>
    /// The tile it stands on.
    /// </summary>
    public TileCord getCenterTile()
    {
        return TileMap.instance.getGridCoordinate(transform.position);
    }
}
