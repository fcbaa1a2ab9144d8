/*
 * Three chip states: no chips, chips needed, and getting chips.
 */
namespace CymeRel.Structs
{
	public enum ChipsState
	{
		NO_CHIPS,
		NEED_CHIPS,
		GET_CHIPS
	}
}
