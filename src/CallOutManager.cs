/*
 * Finds child callouts whose building unit ID matches the given ID, asks each to collect its
 * resource, and sends the number IDs of successful collections to MapDataSaver in a single
 * CollectResources update.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using NordaVel.Structs;
using System.Collections.Generic;

public class CallOutManager : MonoBehaviour {

	public void collectAllResource(int id)
	{
		Debug.LogError ("CollectAllResource of  CallOutManager called  >>>>>>>>>>>>>>>>>>>>>>>>>"+id);

		MelvizoBuildingData mapData = new MelvizoBuildingData ();
		mapData.objID = id;
		mapData.numIDs = new List<NordaVel.Structs.NumID> ();

		foreach (Transform child in transform)
		{
			// Reset for each child, so a child that does not match never adds its ID.
			bool collectionResult = false;
			string name  = child.gameObject.name;

			// Only children whose names start with "Collection" are checked.
			if (name.StartsWith("Collection")) {
				Callout callOut = child.gameObject.GetComponent<Callout> ();
				Debug.LogError("Child callouts are : "+ callOut.CurrentBuilding.baseProperty.unitID);
					if (id == callOut.CurrentBuilding.baseProperty.unitID)                    
	                {
						collectionResult = callOut.finalResorce(true);
	                }

                    if (collectionResult)
                    {
                        mapData.numIDs.Add(new NordaVel.Structs.NumID(callOut.CurrentBuilding.baseProperty.numberID));
                    }   
			}
		}


		// The update is sent even when no collection succeeded, with an empty numIDs list.
		MapDataSaver.instance.UpdateData(mapData, EType.CollectResources);
	}




}
