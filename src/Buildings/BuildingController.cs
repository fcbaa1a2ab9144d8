using System.Collections.Generic;
using UnityEngine;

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

    // The building's own objects: its main object (sprite and call-out point), the renderers of the
    // main sprite and of the base under it, and the renderers of the units standing on it.
    public GameObject mainBuildingObject;
    public SpriteRenderer mainBuildingRenderer;
    public SpriteRenderer baseSpriteRenderer;
    public GameObject callOutObject;
    public List<SpriteRenderer> upperBodyRenderer = new List<SpriteRenderer>();

    // Registered: it stands on the map. A trap shows only where the scene says it is visible.
    public bool isRegistered;
    public bool isTrapVisible;
    public int state;
    public TrapBuilding touchListener;

    /// <summary>The player picked this building on the map; a trap on it shows its buttons.</summary>
    public void OnSelect()
    {
        isSelected = true;
        if (touchListener != null)
        {
            touchListener.Rearm(this);
        }
    }

    public void OnDeselect()
    {
        isSelected = false;
    }

    /// <summary>
    /// The middle of the building's tile, on the ground.
    /// </summary>
    public Vector3 getCenterPoint()
    {
        return transform.position + new Vector3(0.5f, 0f, 0.5f);
    }

    /// <summary>
    /// Starts the building in the state the server gave it.
    /// </summary>
    public void InitiateState(int serverState)
    {
        state = serverState;
    }

    /// <summary>
    /// The trap that a tap on this building is handed to.
    /// </summary>
    public void RegistorTouchListner(TrapBuilding listener)
    {
        touchListener = listener;
    }

    /// <summary>
    /// Gives the building a new collider, which fits its current sprite.
    /// </summary>
    public void ResetCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null)
        {
            DestroyImmediate(box);
        }
        gameObject.AddComponent<BoxCollider>();
    }

    /// <summary>
    /// Puts the building's call-out, if it has one, a tile above its centre.
    /// </summary>
    public void SetBuildingCallOutObjectPosition()
    {
        if (callOutObject != null)
        {
            callOutObject.transform.position = getCenterPoint() + new Vector3(0f, 1f, 0f);
        }
    }

    public void AddChilderenRendererList(SpriteRenderer[] renderers)
    {
        upperBodyRenderer.AddRange(renderers);
    }
}
