using UnityEngine;

/*	The village controller mangages the outside (base) view. 
 * 	It's primary concern is b geding all outside management tasks such as taping a building work*/
public class VillageController : BaseController {
		
			#region Variables

			/// <summary>
			/// Indexed [x, y] by tile coordinate; a null entry means the tile is empty.
			/// </summary>
			public BuildingController[,] buildingsOnTiles;
			private BuildingController selectedBuilding;
			public BuildingController building;

			#endregion
			
			#region UNITY

			void Start () {
					//link with main instance
					BaseController.instance = this;
					
					
					// Fixed 40 by 40 grid, so any tile coordinate outside 0 to 39 throws when
					// looked up.
					buildingsOnTiles = new BuildingController[40, 40];
					building = null;
			}

			void OnDestroy() {
					//unlink from main instance
					BaseController.instance = null;
			}

			#endregion

			#region Methods

			public void AddBuildingOnPosition( int x, int y, BuildingController building ) 
			{
			}

			public BuildingController getBuildingOnPosition( Vector2 touchPosition ) {
					TileCord cord = TileMap.instance.getGridCoordinate ( TileMap.instance.ConvertTouchToWorldPosition( touchPosition ) );

					// The public field is overwritten on every tap, even when the tile is empty.
					building = buildingsOnTiles[cord.x, cord.y];

					// The previous selection is always deselected first, so tapping the same
					// building again runs OnDeselect and then OnSelect on it.
					if ( building ) {
							if ( selectedBuilding ) {
									selectedBuilding.OnDeselect();
									selectedBuilding = null;
							}
							building.OnSelect();
							selectedBuilding = building;
					} else {
							if ( selectedBuilding ) {
									selectedBuilding.OnDeselect();
									selectedBuilding = null;
							}
					}

					// Null when the tapped tile holds no building.
					return selectedBuilding;
			}

			#endregion
	}
