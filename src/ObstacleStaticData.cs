/*
 * Nine named integer keys numbered 1 to 9, so the default value 0 matches none of them.
 */
using UnityEngine;

public enum ObstacleStaticData
{
    oPosx = 1,
    oPosy = 2,
    oBuildingId = 3,
    oCost = 4,
    oCostType = 5,
    oAward = 6,
    oAwardType = 7,
    oWoodHouseLevel = 8,
    isAvail = 9,
}
