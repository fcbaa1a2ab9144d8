using UnityEngine;

public class AirMineDamage : AttackerDamage {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void DamageTarget(MapObjectsController target, TileCord targetTile, bool isTargetFlying, bool isTargetDefender)
	{
		
		// A null target is skipped. Otherwise it takes the attacker's full damage value.
		if( target != null)
		{
			Debug.LogError("apply damage airMineDamage");
			target.damageReceiver.ApplyDamage(myAttacker.damage);
		}
		
	}
}
