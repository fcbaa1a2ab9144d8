/*
 * Converts decoration placements between comma-separated strings and BuildingObjectData records,
 * and puts a decoration on the map by its id. Parsing refills one shared static list and returns
 * it. Serialising writes the four fields in the same order that parsing reads them back.
 */
using UnityEngine;
using System.Collections.Generic;

public class DecorationManager: Analytics.MonoSingleton<DecorationManager>
{
	/// <summary>
	/// Reused by every parse call, so callers get the same list instance each time.
	/// </summary>
	static List<BuildingObjectData> finalParsedDecorationData = new List<BuildingObjectData>();


	public static List<BuildingObjectData> parseDecorationDictionary( List<object> obsDict)
	{
		Debug.LogError("inisde parse decoration dictionary==========================");
		// Cleared first, so a later parse overwrites the contents of any list returned earlier.
		finalParsedDecorationData.Clear();
		if(obsDict.Count>0)
		{
			for (int i = 0; i < obsDict.Count; i++) 
			{ 
				Debug.LogError("inisde parse decoration dictionary=========================="+obsDict[i].ToString());
				
				// For example, "5,1,10,12" gives unitId 5, numId 1, x 10 and y 12. Fewer than four
				// fields, or non-numeric text, makes int.Parse or the indexing throw.
				string[] fields = obsDict[i].ToString().Split(',');
				int index=0;
				
				BuildingObjectData data = new BuildingObjectData(true);
				data.unitId = int.Parse(fields[index++]);
				data.numId = int.Parse(fields[index++]);
				data.x = int.Parse(fields[index++]);
				data.y = int.Parse(fields[index++]);

				finalParsedDecorationData.Add(data);
			}
		}
		
		return finalParsedDecorationData;
	}

	public static List<object> serialiseDecorationsListFormat ( List<BuildingObjectData> data, int maxStringLength)
	{
		List<object> deco = new List<object>();
		if(data != null)
		{
			int end = data.Count;
			string str = string.Empty;
			
			for(int i = 0; i < end; i++)
			{				
				// Each item becomes a single string of unitId, numId, x and y, the order the parser reads.
				str = string.Empty+data[i].unitId+","+data[i].numId+","+data[i].x+","+data[i].y;
				deco.Add(str);
			}
		}
		return deco;
	}
	
	public BuildingController AddDecorationOnMap(int id,TileCord tile, bool isOld= false)
	{
		// The result is discarded, so only an exception from an id outside the table has any
		// effect, for example id 102 reads row 2.
		_ = Constant.CSVDecorationData[id+2-102][0][2];
		switch ((BuildingsID)id)
 		{
			case BuildingsID.kDecorationStart:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_IndiaFlag", "Building_"+id,id);
			case BuildingsID.kDecoration_PeaceFlag:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_PeaceFlag", "Building_"+id,id);
			case BuildingsID.kDecoration_BigFireStand:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_BigFireStand", "Building_"+id,id);
			case BuildingsID.kDecoration_SmallFireStand:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_SmallFireStand", "Building_"+id,id);
			case BuildingsID.kDecoration_NatrajGold:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_NaarajGold", "Building_"+id,id);
			case BuildingsID.kDecoration_NatrajStone:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_NaarajStone", "Building_"+id,id);
			case BuildingsID.kDecoration_MarigoldFlower:
				return Singleton<MapManager>.Instance.AddDecorationToCanvas(tile, "Building_MarigoldFlower", "Building_"+id,id);
		}
		// Reached for any id without a case, so callers must handle a null controller.
		return null;
	}
}
