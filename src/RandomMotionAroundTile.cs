/*
 * Flies a trap's first subdefence child between random points near the building's center as an
 * idle motion. Awake caches the components, PlayBirdIdleAnimation starts the loop when the trap is
 * visible, and each pass picks a target on another tile, fires there, then waits.
 */
using System.Collections;
using UnityEngine;

public class RandomMotionAroundTile : MonoBehaviour
{
    public CharacterProjectileStraight projectileStraight;
    public Transform targetPoint;
    public bool keepFlying;
    BuildingController buildingController;
    TrapBuilding trap;

    void Awake()
    {
        keepFlying = true;
        buildingController = GetComponent<BuildingController>();
        // The target marker is the first child of the main building object, so that object needs a
        // child before Awake runs.
        targetPoint = buildingController.mainBuildingObject.transform.GetChild(0);
        trap = GetComponent<TrapBuilding>();

    }

    public void PlayBirdIdleAnimation()
    {
        Debug.LogError("inside PlayBirdIdleAnimation===================" + buildingController.isTrapVisible);
        if (buildingController.isTrapVisible)
        {
            Debug.LogError("inside PlayBirdIdleAnimation===================" + buildingController.isTrapVisible);
            // Stopping by name first keeps repeated calls from running two loops.
            StopCoroutine("RandomFlying");
            StartCoroutine("RandomFlying");
            
        }

    }

    IEnumerator RandomFlying()
    {      
        targetPoint.position = buildingController.getCenterPoint() + new Vector3(Random.Range(0f, 3f), 2, Random.Range(0.0f, 3.0f));
        trap.subdefences.transform.GetChild(0).position = buildingController.getCenterPoint();
        while (keepFlying)
        {
            // Waits one frame at a time until a projectile is assigned.
            while (projectileStraight == null)
            {
                yield return null;
            }
            TileCord origin = TileMap.instance.getGridCoordinate(trap.subdefences.transform.GetChild(0).position);
            TileCord target = TileMap.instance.getGridCoordinate(targetPoint.position);
            // Offsets are rerolled until the target falls on a different tile from the origin.
            while (origin == target)
            {
                targetPoint.position = buildingController.getCenterPoint() + new Vector3(Random.Range(-1f, 3f), 1, Random.Range(-1.0f, 3.0f));
                target = TileMap.instance.getGridCoordinate(targetPoint.position);
            }
            projectileStraight.myDir = projectileStraight.SetSubdefenceDirection(origin, target);
            float time = projectileStraight.FireProjectile(trap.subdefences.transform.GetChild(0), targetPoint, true, false);
            // Waits the flight time plus a 2 to 5 second pause, e.g. 1.2 + 3.4 = 4.6 seconds.
            yield return new WaitForSeconds(time + Random.Range(2f, 5f));
            targetPoint.position = buildingController.getCenterPoint() + new Vector3(Random.Range(-1f, 3f), 1, Random.Range(-1.0f, 3.0f));
        }
    }

}
