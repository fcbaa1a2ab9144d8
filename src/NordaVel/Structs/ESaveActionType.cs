/*
 * Kinds of save action, including the SaveTypeAll and SaveTypeNone options.
 */
namespace NordaVel.Structs
{
	public enum ESaveActionType
	{
		SaveTypeBasic,
		SaveTypeAdvance,
		SaveTypeWalls,
		SaveTypeTombs,
		SaveTypeAll,
		SaveTypeNone
	}
}
