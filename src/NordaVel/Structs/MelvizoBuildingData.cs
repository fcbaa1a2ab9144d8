using System;
using System.Collections.Generic;

namespace NordaVel.Structs
{
	/// <summary>
	/// A change to buildings of one type, sent to the server; action runs when the server has taken it.
	/// </summary>
	public class MelvizoBuildingData
	{
		public int objID;
		public List<NumID> numIDs;
		public Action action;
	}
}
