namespace NordaVel.Structs
{
	/// <summary>
	/// An achievement update from the server; id counts from 1.
	/// </summary>
	public class MelvizoAchievementData
	{
		public int id;
		public int level;
		public int currentvalue;
		public int isClaimable;
		public string pds;
	}
}
