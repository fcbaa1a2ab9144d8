using System;
using UnityEngine;

/// <summary>
/// The health of something that can be hit.
/// </summary>
public class DamageReceiver : MonoBehaviour
{
    public float health;
    public float maxHealth;
    public Action<float, float> onApplyDamage;
}
