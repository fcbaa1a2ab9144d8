/*
 * Declares fields for a wall cost, a base controller and a list of upgradable walls, but none of
 * its methods read or write them. IsWallsSelectionPossible always returns false, and every other
 * method is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class WallFunctionManager : MonoBehaviour {

		private BaseController baseController;
		private int upgradeCost;
		private List<MapObjects> upgradableWalls;
	
		// Use this for initialization
		void Start () 
		{	
				
		}
		
		// Update is called once per frame
		void Update () 
		{	
				
		}
		
		public bool IsWallsSelectionPossible()
		{
				return false;
		}
		
		public void WallsSelection()
		{
		}
		
		private void AddArrowsToSelectedWalls()
		{
				
		}
		
		private void RemoveArrowsFromSelectedWalls()
		{
				
		}
		
		private void AdjustWallExtensionsOfSelectedWalls()
		{
				
		}
		
		public void WallRotation()
		{
		}
		
		public void FindUpgradableWalls()
		{
		}
}
