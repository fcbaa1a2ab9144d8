/*
 * Turns a projectile's character animation toward its target. The angle from the firing object's
 * center tile to the target's center tile is mapped to one of eight directions, and the matching
 * Motion_ clip is played. SetRotation starts this, and Update then re-checks the direction each
 * frame, replaying the clip only when the direction changes.
 */
using UnityEngine;

public class CharacterProjectileStraight : ProjectileStraight
{
	public PBAnimator characterAnim;

	public BuildingDirections myDir;

	private BuildingDirections nextDir;

	public bool hasFired;

	public override void SetRotation()
	{
		// Enables the per-frame direction tracking in Update.
		hasFired = true;
		
		if(arrowInstance!= null)
		arrowInstance.gameObject.SetActive(true);
		
		// Without a target, myDir keeps its previous value.
		if (targetObject) {
			myDir = SetSubdefenceDirection(firingObject.getCenterTile(), targetObject.getCenterTile());
		}
		
		PlayMotionAnimation(myDir);
	}
	
	
	void Update()
	{
		
		if (hasFired && targetObject)
		{
			nextDir = SetSubdefenceDirection(firingObject.getCenterTile(), targetObject.getCenterTile());
			
			if (myDir != nextDir)
			{
				myDir = nextDir;
				PlayMotionAnimation(myDir);
			}
			
			
		}
	}
	
	
	public float PlaySubdefencesAnims(string animName, int repeat)
	{
		float animDuration = 0;
		
		
		if (characterAnim != null)
		{
			characterAnim.Play(animName, repeat);
			// Returns the clip's speed field, clamped at 0, and returns 0 when no animator is
			// assigned.
			animDuration = Mathf.Max(animDuration, characterAnim.currentAnim.speed);
		}
		
		return animDuration;
	}
	
	public BuildingDirections SetSubdefenceDirection(TileCord origin, TileCord target)
	{
		// The origin is shifted back half a tile on both axes; origin (2,2) and target (3,3) give
		// dX = dZ = 1.5, an angle of 45, and so B.
		float dX = (target.x - (origin.x - 0.5f));
		float dZ = (target.y - (origin.y - 0.5f));
		
		float angle = Mathf.Atan2(dZ, dX) * 180 / Mathf.PI;
		// From 22.5 upward, 45-degree bands give B, BR, R and TR; below 22.5 the bands give BL, L,
		// TL, T, then TR near -180, and exactly 22.5 returns B.
		if (angle >= 22.5)
		{
			
			if (angle <= 67.5)
				return BuildingDirections.B;
			else if (angle <= 112.5)
				return BuildingDirections.BR;
			else if (angle <= 157.5)
				return BuildingDirections.R;
			else if (angle <= 180)
				return BuildingDirections.TR;
			
		}
		else if (angle <= 22.5)
		{
			if (angle > -22.5)
				return BuildingDirections.BL;
			else if (angle > -67.5)
				return BuildingDirections.L;
			else if (angle > -112.5)
				return BuildingDirections.TL;
			else if (angle > -157.5)
				return BuildingDirections.T;
			else if (angle >= -180)
				return BuildingDirections.TR;
			
		}
		
		// Fallback for an angle that matches no band, such as NaN.
		return BuildingDirections.TR;
	}
	
	public float PlayMotionAnimation(BuildingDirections d)
	{
		float animDuration = 0;

		// Every direction clip is played with the same repeat value of 0.
		int repeat = 0;
		switch (d)
		{
			
			case BuildingDirections.T:
			{
				animDuration = PlaySubdefencesAnims("Motion_T", repeat);
			}
				
				break;
			case BuildingDirections.B:
			{
				animDuration = PlaySubdefencesAnims("Motion_B", repeat);
			}
				
				break;
			case BuildingDirections.L:
			{
				animDuration = PlaySubdefencesAnims("Motion_L", repeat);
			}
				
				break;
			case BuildingDirections.BL:
			{
				animDuration = PlaySubdefencesAnims("Motion_BL", repeat);
			}
				
				break;
			case BuildingDirections.TL:
			{
				animDuration = PlaySubdefencesAnims("Motion_TL", repeat);
			}
				
				break;
			case BuildingDirections.R:
			{
				animDuration = PlaySubdefencesAnims("Motion_R", repeat);
			}
				
				break;
			case BuildingDirections.TR:
			{
				animDuration = PlaySubdefencesAnims("Motion_TR", repeat);
			}
				
				break;
			case BuildingDirections.BR:
			{
				animDuration = PlaySubdefencesAnims("Motion_BR", repeat);
			}
				
				break;
		}
		
		
		return animDuration;
	}
}
