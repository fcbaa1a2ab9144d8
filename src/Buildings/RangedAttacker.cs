using UnityEngine;

/// <summary>
/// A defence's attack: its damage, range in tiles and rate; its hits go through attackerDamage.
/// </summary>
public class RangedAttacker : MonoBehaviour
{
    public AttackerDamage attackerDamage;
    public int damage;
    public int maxAttackRange;
    public float attackRate;

    /// <summary>
    /// Hands the target to attackerDamage, if it may hit that kind of target (a building or a unit).
    /// </summary>
    public void AttackOnTarget(MapObjectsController target, int shotIndex)
    {
        bool canAttack = target is BuildingController ? attackerDamage.canAttackBUildings : attackerDamage.canAttackCharacters;
        if (canAttack)
        {
            attackerDamage.DamageTarget(target, target ? target.getCenterTile() : null, false, false);
        }
    }
}
