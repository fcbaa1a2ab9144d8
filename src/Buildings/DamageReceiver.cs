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

    /// <summary>
    /// Lowers the health by the damage, not below zero, and tells onApplyDamage the damage and the
    /// health left.
    /// </summary>
    public void ApplyDamage(float damage)
    {
        health = Mathf.Max(0f, health - damage);
        if (onApplyDamage != null)
        {
            onApplyDamage(damage, health);
        }
    }
}
