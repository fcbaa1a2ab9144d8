/*
 * Four URL kinds: replay, map save/load, attack entry, single-player attack.
 */
namespace NordaVel.Structs
{
	public enum EUrlType
	{
		GetReplay,
		SaveLoadMap,
		AttackEntry,
		SaveSinglePlayerAttack
	}
}
