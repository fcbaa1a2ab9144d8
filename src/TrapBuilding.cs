/*
 * A trap defence that loads its level stats from a CSV table, chooses air, ground or all-around
 * targets, and treats full health as being armed. Awake caches the controller, attacker and damage
 * receiver components. Start then loads level data, sets the armed flag, registers touch and range
 * handling, and shows or hides the trap. RearmTrap spends wood and restores full health, which
 * Start then reads as armed. For the air mine, the level data step also rebuilds the suicidal
 * child objects that act as its projectile.
 */
using System;
using UnityEngine;
public class TrapBuilding : DefenceBuilding,IUpgradeable
{
	public int rearmCost;
	public bool isArmed;
	public DamageReceiver damager;
	public GameObject smokeEffectInstance;
	public GameObject lightEffectInstance;
	public bool isFlying;
	public float timeBeforeTriggering;
	public MapObjectsController myTarget;

	void Awake()
	{
		buildingController = GetComponent<BuildingController>();
		rangedAttacker = GetComponent<RangedAttacker>();
		damager = GetComponent<DamageReceiver>();
	}

	public virtual void Start ()
	{
		Debug.LogError("Trap Building Called for "+gameObject.name);
		SetBuildingLevelData();
		
		// The trap counts as armed only when health equals maxHealth, so any damage marks it as
		// spent.
		if(damager.health != damager.maxHealth)
		{
			isArmed = false;
		}
		else
		{
			isArmed = true;
		}

		DrawRange();

		
		buildingController.RegistorTouchListner(this);
		
		buildingController.InitiateState(buildingController.baseProperty.serverState);
		
		// This depends on SetBuildingLevelData having already set targetType earlier in Start.
		isFlying = targetType == TargetType.Air;
		if(buildingController.isRegistered)
		{
			// The range comes from maxAttackRange, which SetBuildingLevelData has already read
			// from the CSV row.
			RegisterRange(this,rangedAttacker.maxAttackRange,true);
		}
		if(buildingController.isTrapVisible)
		{
			ShowTrap();
		}
		else
		{
			HideTrap();
		}

		// Traps are set to hit characters only, not buildings.
		rangedAttacker.attackerDamage.canAttackBUildings = false;
		rangedAttacker.attackerDamage.canAttackCharacters = true;
		buildingController.ResetCollider();
	}

	public void Rearm(BuildingController buildingForbutton)
	{
		BuildingButton.CreateBuildingButtons(buildingForbutton);
	}
	
	public virtual void RearmTrap()
	{
		// Charges rearmCost in wood, then restores full health so that Start treats the trap as
		// armed.
		Singleton<ResourceManager>.Instance.UpdateResources(-rearmCost,ResourceType.Wood,false);
		isArmed = true;
		damager.health = damager.maxHealth;
	}

	public virtual void HideTrap()
	{
		// While an AttackManager exists, only the main renderer is hidden and the object stays
		// active. Otherwise the whole object is deactivated.
		if(Singleton<AttackManager>.Instance != null)
		{
			buildingController.mainBuildingRenderer.enabled = false;
		}
		else
		{
			buildingController.gameObject.SetActive(false);
			buildingController.baseSpriteRenderer.enabled = true;
		}
	}

	public virtual void ShowTrap()
	{
		buildingController.gameObject.SetActive(true);
		buildingController.mainBuildingRenderer.enabled = true;
		buildingController.baseSpriteRenderer.enabled = true;
	}

	public override void PlaceSubdefences()
	{
		
		subdefences = new GameObject("Suicidals");
		
		InitializeParent(subdefences.transform,buildingController.baseProperty.buildingSprite);
		
		subdefenceHeight = 1f;
		
		subdefenceScale = 1f;
		
		// A single troop is placed one unit above the group's parent.
		CreateAndPlaceTroop(subdefences.transform,new Vector3(0f, subdefenceHeight, 0));
		
		Debug.LogError("inside place subdefences=====================");
		buildingController.AddChilderenRendererList(subdefences.GetComponentsInChildren<SpriteRenderer>(true));
	}

	public virtual void DealDamage()
	{

	}

	public virtual void ShowBlastEffects()
	{

	}

	public void SetBuildingLevelData()
	{
		buildingController.SetBuildingCallOutObjectPosition();
		int unit_id = buildingController.baseProperty.unitID;
		int current_level = buildingController.baseProperty.level;
		// The CSV row is the unitID plus 2; for example, unitID 5 reads row 7. Columns 38 and 39
		// are then compared against 0 and 1.
		unit_id = unit_id+2;
		int attackAir = Convert.ToInt32(Constant.CSVBuildingData[unit_id][0][38]);
		int attackGround = Convert.ToInt32(Constant.CSVBuildingData[unit_id][0][39]); 
		// If both flags are 0, none of these branches runs and targetType keeps its previous
		// value.
		if(attackAir == 1 && attackGround == 1)
		{
			targetType = TargetType.Allaround;
		}
		else if(attackAir == 0)
		{
			targetType = TargetType.Ground;
		}
		else if(attackGround == 0)
		{
			targetType = TargetType.Air;
		}

		switch(buildingController.baseProperty.unitID)
		{
		case (int)BuildingsID.kAirMine: //Suicidals
			
			if(Singleton<AttackManager>.Instance == null && current_level > 0)
			{
				// The prefab number is (level-1)*2+1, so level 1 loads Suicidal_1 and level 3
				// loads Suicidal_5.
				subDefence = Resources.Load<Transform>("Prefabs/DefenceCharacter/Suicidal_" + ((current_level > 0) ? ((current_level -1)*2 + 1) : 1 ));
				gameObject.GetComponent<ProjectileShooter>().arrowPrefab = subDefence;
				
				// Old children are destroyed and their animation and renderer lists cleared before
				// rebuilding, so repeated loads do not stack duplicates.
				if(subdefences != null)
				{
					DestroyImmediate(subdefences.gameObject);
					subDefenceAnims.Clear();
					buildingController.upperBodyRenderer.Clear();
				}
				
				PlaceSubdefences();
				gameObject.GetComponent<RandomMotionAroundTile>().projectileStraight = subdefences.transform.GetChild(0).GetComponent<CharacterProjectileStraight>();
			}
			break;
		}

		// Level 0 is clamped to the first frame; level 3 uses sheetOffset+2.
		int index=current_level>0?current_level-1:0;

		Debug.LogError("trap building unit id====="+buildingController.baseProperty.unitID);
		Debug.LogError("sprite name==========="+Constant.GetSpriteSheet(buildingController.baseProperty.sheetId)[buildingController.baseProperty.sheetOffset+index].name);
		buildingController.baseProperty.buildingSprite.GetComponent<SpriteRenderer>().sprite = Constant.GetSpriteSheet(buildingController.baseProperty.sheetId)[buildingController.baseProperty.sheetOffset+index];

		// Rearm cost, range and damage come from columns 87, 24 and 28 of the same unit_id+2 row.
		rearmCost = Convert.ToInt32(Constant.CSVBuildingData[unit_id][0][87]);
		rangedAttacker.maxAttackRange = Convert.ToInt32(Constant.CSVBuildingData[unit_id][0][24]);
		rangedAttacker.damage = Convert.ToInt32(Constant.CSVBuildingData[unit_id][0][28]);
		rangedAttacker.attackRate = 1f;
		buildingController.baseProperty.SetBasicProperties(buildingController);
	}
}
