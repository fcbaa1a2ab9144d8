/*
 * Selects which show-related button, if any, is offered.
 */
namespace CymeRel.Structs
{
	public enum ShowSideShowState
	{
		NO_BUTTON,
		SHOW_BUTTON,
		SIDESHOW_BUTTON,
		BET_SHOW_BUTTON
	}
}
