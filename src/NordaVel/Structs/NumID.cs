namespace NordaVel.Structs
{
	/// <summary>
	/// The number of one building among those of its type.
	/// </summary>
	public class NumID
	{
		public int numberID;

		public NumID(int numberID)
		{
			this.numberID = numberID;
		}
	}
}
