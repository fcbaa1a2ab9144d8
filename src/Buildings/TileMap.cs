using UnityEngine;

/// <summary>
/// The village grid on the ground plane: tile (x, y) spans world x and z from its numbers to the next,
/// y being the height above the ground. The screen shows the map from screenOrigin at pixelsPerTile.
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
        return new Vector3((touchPosition.x - screenOrigin.x) / pixelsPerTile, 0f, (touchPosition.y - screenOrigin.y) / pixelsPerTile);
    }

    public TileCord getGridCoordinate(Vector3 worldPosition)
    {
        return new TileCord(Mathf.FloorToInt(worldPosition.x), Mathf.FloorToInt(worldPosition.z));
    }
}
