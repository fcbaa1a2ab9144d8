/*
 * Tags a game message as table information, received or sent.
 */
namespace CymeRel.Structs
{
	public enum GameMessageType
	{
		TABLE_INFO_MSG,
		RECEIVED_MSG,
		SENT_MSG
	}
}
