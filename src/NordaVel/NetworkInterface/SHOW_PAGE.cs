/*
 * Chooses which page to show: none, login or main.
 */
namespace NordaVel.NetworkInterface
{
	public enum SHOW_PAGE
	{
		NONE,
		LOGIN_PAGE,
		MAIN_PAGE
	}
}
