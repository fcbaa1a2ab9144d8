using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A building that defends the village: what it targets, its attack, its range and the units
/// (subdefences) it keeps on top of itself.
/// </summary>
public abstract class DefenceBuilding : MonoBehaviour
{
    /// <summary>
    /// The range in tiles of each defence registered on the map.
    /// </summary>
    public static readonly Dictionary<DefenceBuilding, int> registeredRanges = new Dictionary<DefenceBuilding, int>();

    public BuildingController buildingController;
    public RangedAttacker rangedAttacker;
    public TargetType targetType;
    public GameObject subdefences;
    public Transform subDefence;
    public List<PBAnimator> subDefenceAnims = new List<PBAnimator>();
    public float subdefenceHeight;
    public float subdefenceScale = 1f;
    public GameObject rangeCircle;

    public abstract void PlaceSubdefences();

    /// <summary>
    /// Draws the range circle around the building's centre, hidden until the building is selected.
    /// </summary>
    public void DrawRange()
    {
        if (rangeCircle == null)
        {
            rangeCircle = new GameObject("Range");
            rangeCircle.transform.SetParent(transform);
            rangeCircle.AddComponent<SpriteRenderer>();
            rangeCircle.SetActive(false);
        }
        rangeCircle.transform.position = buildingController.getCenterPoint();
        float diameter = 2f * rangedAttacker.maxAttackRange;
        rangeCircle.transform.localScale = new Vector3(diameter, 1f, diameter);
    }

    /// <summary>
    /// Registers the defence's range on the map, or takes it off.
    /// </summary>
    public void RegisterRange(DefenceBuilding building, int range, bool register)
    {
        if (register)
        {
            registeredRanges[building] = range;
        }
        else
        {
            registeredRanges.Remove(building);
        }
    }

    /// <summary>
    /// Puts the subdefences' parent on the building's sprite.
    /// </summary>
    public void InitializeParent(Transform parent, GameObject buildingSprite)
    {
        parent.SetParent(buildingSprite.transform, false);
    }

    /// <summary>
    /// Places a copy of the loaded unit (subDefence) under the parent at the local position and
    /// subdefenceScale, and keeps its animator.
    /// </summary>
    public void CreateAndPlaceTroop(Transform parent, Vector3 position)
    {
        Transform troop = Instantiate(subDefence, parent);
        troop.localPosition = position;
        troop.localScale = Vector3.one * subdefenceScale;
        PBAnimator anim = troop.GetComponent<PBAnimator>();
        if (anim != null)
        {
            subDefenceAnims.Add(anim);
        }
    }

    private void OnDestroy()
    {
        registeredRanges.Remove(this);
    }
}
