using UnityEngine;

/// <summary>
/// What a hit of myAttacker does to its target, and which targets it may hit.
/// </summary>
public class AttackerDamage : MonoBehaviour
{
    public RangedAttacker myAttacker;
    public bool canAttackBUildings = true;
    public bool canAttackCharacters = true;

    /// <summary>
    /// Takes the attacker's damage off the target's health.
    /// </summary>
    public virtual void DamageTarget(MapObjectsController target, TileCord targetTile, bool isTargetFlying, bool isTargetDefender)
    {
        target.damageReceiver.ApplyDamage(myAttacker.damage);
    }
}
