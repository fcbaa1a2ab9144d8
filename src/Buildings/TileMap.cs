using UnityEngine;

/// <summary>
/// The village grid: one world unit a tile, tile (0, 0) at the world origin. The screen shows the
/// map from screenOrigin at pixelsPerTile.
/// </summary>
public class TileMap : MonoBehaviour
{
    public static TileMap instance;

    public Vector2 screenOrigin;
    public float pixelsPerTile = 32f;

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public Vector3 ConvertTouchToWorldPosition(Vector2 touchPosition)
    {
        return new Vector3((touchPosition.x - screenOrigin.x) / pixelsPerTile, (touchPosition.y - screenOrigin.y) / pixelsPerTile, 0f);
    }

    public TileCord getGridCoordinate(Vector3 worldPosition)
    {
        return new TileCord(Mathf.FloorToInt(worldPosition.x), Mathf.FloorToInt(worldPosition.y));
    }
}
