/*
 * Sets the town hall's storage caps for three resource slots from the building CSV table, restores
 * stored amounts from a comma-separated server string, and turns health lost in an attack into
 * loot taken. Start runs the base setup, loads the level data, then attaches
 * ReduceResourcesOnAttack to the damage receiver so it runs on every applied hit. The handler
 * treats slots 0, 1 and 2 as Wood, Flour and Hay, and works each one the same way. It shares the
 * ResourceManager singleton's TotalLoot, lootForFourthStar, melvizoCurrentLoot and
 * fourthStarGained with the attack HUD and the particle effects.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TownHallMultiStorage : MultipleStorageBuilding, IUpgradeable
{	
	public GameObject stoneEffect;
	public GameObject elixrEffect;
	public GameObject darkElixirEffect;
	
	// Use this for initialization
	public void Start ()
	{
		base.Start();
		SetBuildingLevelData();
		// This is an assignment, not a +=, so it replaces any handler already set on
		// onApplyDamage.
		this.buildingController.damageReceiver.onApplyDamage = this.ReduceResourcesOnAttack;
	}
	
	
	public void SetBuildingLevelData()
	{
		// The table is indexed by unitID + 2, then by the current level, then by column; column 10
		// feeds slots 0 and 1, and column 80 feeds slot 2.
		maxResourceCapacity[0] = Convert.ToInt32(Constant.CSVBuildingData[this.buildingController.baseProperty.unitID + 2][this.buildingController.baseProperty.level][10]);
		maxResourceCapacity[1] = Convert.ToInt32(Constant.CSVBuildingData[this.buildingController.baseProperty.unitID + 2][this.buildingController.baseProperty.level][10]);
		maxResourceCapacity[2] = Convert.ToInt32(Constant.CSVBuildingData[this.buildingController.baseProperty.unitID + 2][this.buildingController.baseProperty.level][80]);
			
		// A null, empty or "0" string means there are no stored amounts, so resourceValues keeps
		// its current contents.
		if( this.buildingController.baseProperty.serverBuildingData == null || this.buildingController.baseProperty.serverBuildingData == string.Empty || this.buildingController.baseProperty.serverBuildingData == "0")
		{
			resourcesFromServer = 0;
		}
		else
		{
			  string abc = this.buildingController.baseProperty.serverBuildingData;
				Debug.Log("************* DATA IS: " + this.buildingController.baseProperty.serverBuildingData);
				char separator = ',';
				// The string needs at least three fields, and an empty field reads as 0, so
				// "500,,20" gives 500, 0 and 20.
				string[] substrings = abc.Split(separator);
				resourceValues[0]           = Convert.ToInt32(substrings[0].Length > 0 ? substrings[0] : "0");
				resourceValues[1]           = Convert.ToInt32(substrings[1].Length > 0 ? substrings[1] : "0");
				resourceValues[2]           = Convert.ToInt32(substrings[2].Length > 0 ? substrings[2] : "0");
			  Debug.Log("************* HAY IS: " + resourceValues[2]);
				// Clearing the string makes any later call take the empty branch instead of
				// parsing the same data again.
				this.buildingController.baseProperty.serverBuildingData = string.Empty;
			 
		}
	}


	public void ReduceResourcesOnAttack(float damage, float healCurnt)
	{
		Debug.LogWarning("INSIDE REDUCE RESOURCES:" + damage);
		if(attackRemainingLoot[0] >=0)
		{
			int remainingResource = 0;
			float maxHealth = this.buildingController.damageReceiver.maxHealth;
			// The loot still held is kept in step with the health fraction. With an initial loot
			// of 1000 and health falling to 700 of 1000, ceil(700) leaves 1000 - 700 = 300 to
			// remove; a later hit down to 650 removes 700 - 650 = 50.
			remainingResource =  this.attackRemainingLoot[0] - Mathf.CeilToInt (this.buildingController.damageReceiver.health / maxHealth * this.attackInitialLoot[0]);
			
			
				if(remainingResource > 0)
				{	
					Singleton<ResourceManager>.Instance.TotalLoot[0] -= remainingResource;
					
					if(AttackHUD.instance != null)
						AttackHUD.instance.UpdateResourceLabels(Singleton<ResourceManager>.Instance.TotalLoot[0], ResourceType.Wood);
					
					Singleton<ParticleEffects>.Instance.PlayLootEffectForTownHall(this.buildingController, ResourceType.Wood, remainingResource,this);
					
					
					Debug.LogWarning("resource to be reduced: " + ((damage / maxHealth) * this.attackInitialLoot[0] ) );
					

					// If this removal would use up the rest, both counters are clamped to 0 and
					// never go negative.
					if(attackRemainingLoot[0] - remainingResource >0)
					{
						attackRemainingLoot[0] -= remainingResource;				//Separate use of lootValue tp track lot destroyed during attack
						resourceValues[0] -= remainingResource;						//To control change of lvel in missing goods
					}
					else
					{
						attackRemainingLoot[0] = 0;
						resourceValues[0] = 0;
					}
					
					//losider fourth star logo
					Singleton<ResourceManager>.Instance.lootForFourthStar -= remainingResource;
					// Only the first two resources lower melvizoCurrentLoot.
					Singleton<ResourceManager>.Instance.melvizoCurrentLoot -= remainingResource;
					
					Debug.LogWarning("Resources Reduced:" + remainingResource);
				}
		}
		
		else
		{
			// This slot is skipped only when its remaining loot is negative; the label is then
			// forced to 0 once TotalLoot has also gone below zero.
			if(Singleton<ResourceManager>.Instance.TotalLoot[0] < 0 && AttackHUD.instance != null)
			AttackHUD.instance.UpdateResourceLabels(0, ResourceType.Wood);
		}
		// The Flour slot follows the same steps as slot 0, but it runs only while its remaining
		// loot is above zero.
		if(attackRemainingLoot[1] > 0)
		{
			int remainingResource = 0;
			float maxHealth = this.buildingController.damageReceiver.maxHealth;
			remainingResource =  this.attackRemainingLoot[1] - Mathf.CeilToInt (this.buildingController.damageReceiver.health / maxHealth * this.attackInitialLoot[1]);
			
				if(remainingResource > 0)
				{
					Singleton<ResourceManager>.Instance.TotalLoot[1] -= (remainingResource);
					Debug.LogWarning("resource to be reduced: " + ((damage / maxHealth) * this.attackInitialLoot[1]) );
					if(AttackHUD.instance != null)
						AttackHUD.instance.UpdateResourceLabels(Singleton<ResourceManager>.Instance.TotalLoot[1], ResourceType.Flour);
					Singleton<ParticleEffects>.Instance.PlayLootEffectForTownHall(this.buildingController, ResourceType.Flour, remainingResource, this);
				

					if(attackRemainingLoot[1] - remainingResource >0)
					{
						attackRemainingLoot[1] -= remainingResource;				//Separate use of lootValue tp track lot destroyed during attack
						resourceValues[1] -= remainingResource;						//To control change of lvel in missing goods
					}
					else
					{
						attackRemainingLoot[1] = 0;
						resourceValues[1] = 0;
					}
					
					//losider fourth star logo
					Singleton<ResourceManager>.Instance.lootForFourthStar -= remainingResource;
					Singleton<ResourceManager>.Instance.melvizoCurrentLoot -= remainingResource;
					
					Debug.LogWarning("Resources Reduced:" + remainingResource);
				}
		}
		
		else
		if(Singleton<ResourceManager>.Instance.TotalLoot[1] <= 0 && AttackHUD.instance != null)
			AttackHUD.instance.UpdateResourceLabels(0, ResourceType.Flour);
		// The Hay slot uses the same health-proportional removal and the same label, effect and
		// fourth-star updates.
		if(attackRemainingLoot[2] > 0)
		{
			
			int remainingResource = 0;
			float maxHealth = this.buildingController.damageReceiver.maxHealth;
			remainingResource =  this.attackRemainingLoot[2] - Mathf.CeilToInt (this.buildingController.damageReceiver.health / maxHealth * this.attackInitialLoot[2]);
			
				if(remainingResource > 0)
				{
						Singleton<ResourceManager>.Instance.TotalLoot[2] -= (remainingResource);
	
						Debug.LogWarning("resource to be reduced: " + ((damage / maxHealth) * this.attackInitialLoot[2]) );
						if(AttackHUD.instance != null)
							AttackHUD.instance.UpdateResourceLabels(Singleton<ResourceManager>.Instance.TotalLoot[2], ResourceType.Hay);
						Singleton<ParticleEffects>.Instance.PlayLootEffectForTownHall(this.buildingController, ResourceType.Hay, remainingResource,this);
					
					if(resourceValues[2] - remainingResource >0)
					{
						attackRemainingLoot[2] -= remainingResource;			//Separate use of lootValue tp track lot destroyed during attack
						resourceValues[2] -= remainingResource;					//To control change of lvel in missing goods
					}
					else
					{
						attackRemainingLoot[2] = 0;
						resourceValues[2] = 0;
					}
					
					//losider fourth star logo
					Singleton<ResourceManager>.Instance.lootForFourthStar -= remainingResource;
					
					Debug.LogWarning("Resources Reduced:" + remainingResource);
				}
		}
		
		else
		if(Singleton<ResourceManager>.Instance.TotalLoot[2] <= 0 && AttackHUD.instance != null)
			AttackHUD.instance.UpdateResourceLabels(0, ResourceType.Hay);
		
		
		// This check runs after all three slots on every hit. The flag is set even when no HUD
		// exists, so the fourth-star event can fire at most once until something resets the flag.
		if(Singleton<ResourceManager>.Instance.lootForFourthStar <=0 && !Singleton<ResourceManager>.Instance.fourthStarGained)
		{
			Singleton<ResourceManager>.Instance.fourthStarGained = true;
			if(AttackHUD.instance != null)
				Singleton<AttackManager>.Instance.FourthStarGainEvent();
		}
	}

}
