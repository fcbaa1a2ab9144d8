using UnityEngine;

/// <summary>
/// A defence's shooter: the prefab of what it fires.
/// </summary>
public class ProjectileShooter : MonoBehaviour
{
    public Transform arrowPrefab;
}
