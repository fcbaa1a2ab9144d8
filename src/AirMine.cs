/*
 * Sets up a trap building whose attack goes through an attached RangedAttacker and whose
 * RandomMotionAroundTile shows an idle bird while armed, hiding the projectile while unarmed.
 */
using UnityEngine;



public class AirMine: TrapBuilding
{
	public  RandomMotionAroundTile ranMot;

	private bool isBirdHidden;

	private bool hasBirdHid;




	public override void Start ()
	{
		ranMot = GetComponent<RandomMotionAroundTile> ();

		timeBeforeTriggering = 0.1f;
	

		base.Start ();
	
		// Places the main building object from two columns of this level's row in the building CSV
		// data, each divided by 1000, with the second value negated for Y.
		buildingController.mainBuildingObject.transform.localPosition = new Vector3 (float.Parse (Constant.CSVBuildingData [buildingController.baseProperty.unitID + 2] [buildingController.baseProperty.level] [25]) / 1000f,
		-float.Parse (Constant.CSVBuildingData [buildingController.baseProperty.unitID + 2] [buildingController.baseProperty.level] [26]) / 1000f, 0f);

	
	
		// Level 0 skips all bird and projectile setup.
		if (buildingController.baseProperty.level > 0) {
			if (isArmed) {
						
				ranMot.PlayBirdIdleAnimation ();

			} else if (ranMot.projectileStraight != null) {
				ranMot.projectileStraight.gameObject.SetActive (false);
			}
		}

	
		
	
	}
	
	public override void DealDamage()
	{
		// Damage goes through the RangedAttacker with 0 as the second argument, so
		// ShowBlastEffects has nothing to do.
		GetComponent<RangedAttacker>().AttackOnTarget(myTarget, 0);
	}
	
	public override void ShowBlastEffects()
	{
		
	}
	

	public override void RearmTrap()
	{
		base.RearmTrap();
		
		Singleton<ParticleEffects>.Instance.PlayBuildingReadyEffect (this.buildingController);
		
	
	
		// Hides the projectile again and restores the idle bird, the same state Start sets up for
		// an armed mine.
		if (ranMot.projectileStraight != null) {
			ranMot.projectileStraight.gameObject.SetActive (false);
		}
		
		ranMot.PlayBirdIdleAnimation ();
		
	}
	
	
}
