/*
 * Player event kinds, with NO_EVENT standing for the absence of one.
 */
namespace CymeRel.Structs
{
	public enum EVENT_TYPE
	{
		NO_EVENT,
		INITIAL_BET,
		PLAYED_BLIND,
		PLAYED_CHAAL,
		ASKED_FOR_SHOW,
		ASKED_FOR_SIDESHOW,
		PACK
	}
}
