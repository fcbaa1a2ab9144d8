/*
 * Names action kinds covering map loading and saving, upgrades, purchases, training, achievements,
 * obstacles and tombs. Values are implicit and count from zero in declaration order, so inserting
 * a member renumbers every later one.
 */
namespace NordaVel.Structs
{
	public enum EType
	{
		LoadMap,
		DailyGifts,
		SinglePlayerMap,
		FightingLogs,
		SaveMap,
		VerifyMap,
		UpgradeStarted,
		UpgradeComplete,
		CancelUpgrade,
		CollectResources,
		RemoveObstacles,
		SellDecoration,
		BuildingMoved,
		BoostBuilding,
		CommonADMO,
		CommonData,
		BuyStone,
		BuyAmrit,
		BuyDevAmrit,
		CollectDailyGift,
		ShopStone,
		ShopAmrit,
		ShopDevAmrit,
		CoinBoxCollect,
		RemoveTombs,
		NewBuilding,
		CreateDecoration,
		TroopsTraining,
		RemoveTrainedTroops,
		SpellsTraining,
		RemoveCompletedSpell,
		UpgradeByWarTample,
		CompleteTroops,
		CompleteSpells,
		CompleteTroopUpgrade,
		PurchaseShield,
		TutorialSave,
		CoinReposition,
		ClaimAchievement,
		GetAllAchievement,
		EditMapSave,
		ObstacleReposition,
		CancelRemoveObstacles,
		RemoveObstaclesComplete,
		RearmMine,
		/// <summary>
		/// None is declared last, so it takes the highest value, not zero.
		/// </summary>
		None
	}
}
