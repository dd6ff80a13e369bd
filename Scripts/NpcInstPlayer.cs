/*
 * Plays one scripted NPC movement on the GameObject it is attached to. It either turns the NPC in
 * place or tweens it to a target point at the instruction's speed. iTween drives the motion and
 * calls back into this component by method name. When the instruction asks for it, the NPC is also
 * kept on the terrain.
 */
using UnityEngine;

public class NpcInstPlayer : MonoBehaviour {

	private NpcMoveInst _moveInst;

	public NpcInstPlayer()
	{
	}

	/// <summary>
	/// A moveActionType of 2 means turn in place, 0 means run and any other value means walk. The
	/// move lasts distance divided by moveSpeed. For example, 10 units at speed 5 gives a 2-second
	/// linear tween.
	/// </summary>
	public void NpcMoveTo(NpcMoveInst inst)
	{
		_moveInst = inst;
		Vector3 instPosition = new Vector3(_moveInst.x, _moveInst.y, _moveInst.z);
		float distance = Vector3.Distance(gameObject.transform.position , instPosition);
		GameDebuger.Log("distance:" + distance.ToString(),true);
		AnimationManager aniManager = gameObject.GetComponent<AnimationManager>();

		// 转向
		if (_moveInst.moveActionType == 2)
		{
			aniManager.PlayActoin(AnimationType.ANIM_IDLE, 1);

			// iTween calls "oncomplete", "onupdate" and the other callbacks by method name, so
			// renaming those methods silently breaks the chain.
			iTween.RotateTo(this.gameObject, iTween.Hash(
				"rotation",new Vector3(0,(float)_moveInst.rotateY,0),
				"time", 0.5,
				"oncomplete", "NpcRotationFinsh"));
		}
		// 移动
		else
		{
			if (_moveInst.moveActionType == 0)
			{
				aniManager.PlayActoin(AnimationType.ANIM_RUN, 1);
			}
			else
			{
				aniManager.PlayActoin(AnimationType.ANIM_WALK, 1);
			}
			float needTime = distance/_moveInst.moveSpeed;

			// On a terrain-hugging move, OnPlayerUpdata runs every tween update, so the NPC's
			// height follows the ground instead of the straight line to the target.
			if(inst.isCloseToTerrain)
			{
				iTween.MoveTo(this.gameObject, iTween.Hash(
					"x",instPosition.x,
					"y",instPosition.y,
					"z",instPosition.z,
					"time",  needTime,
					"looktarget", instPosition,
					"looktime", 0.5,
					"onupdatetarget", this.gameObject,
					"onupdate", "OnPlayerUpdata",
					"oncomplete", "NpcMoveFinish",
					"looptype", "none",
					"easetype", "linear",
					"axis"  , "y"));
			}
			else
			{
				iTween.MoveTo(this.gameObject, iTween.Hash(
					"x",instPosition.x,
					"y",instPosition.y,
					"z",instPosition.z,
					"time",  needTime,
					"looktarget", instPosition,
					"looktime", 0.5,
					"oncomplete", "NpcMoveFinish",
					"looptype", "none",
					"easetype", "linear",
					"axis"  , "y"));
			}
		}
	}

	private void OnPlayerUpdata()
	{
		UpdateHeigh();
	}

	/// <summary>
	/// Casts a ray straight down from y = 50 over a length of 100 on the "Terrain" layer. Only
	/// ground between y = 50 and y = -50 is found. On a miss the position stays as it was.
	/// </summary>
	public void UpdateHeigh()
	{
		RaycastHit hit;
		Transform thisTransform = gameObject.transform;
		Ray ray = new Ray(new Vector3(thisTransform.position.x, 50, thisTransform.position.z), new Vector3(0, -1, 0));
		if (Physics.Raycast(ray, out hit, 100, (1 << LayerMask.NameToLayer("Terrain"))))
		{
			thisTransform.position = hit.point;
		}
	}

	/// <summary>
	/// When a move ends, the NPC goes idle, turns to the instruction's final yaw and is snapped
	/// once more onto the terrain if asked.
	/// </summary>
	private void NpcMoveFinish()
	{
		if (_moveInst != null)
		{
			gameObject.GetComponent<AnimationManager>().PlayActoin(AnimationType.ANIM_IDLE, 1);
			iTween.RotateTo(this.gameObject, iTween.Hash(
				"rotation",new Vector3(0,(float)_moveInst.rotateY,0),
				"time", 0.5,
				"oncomplete", "NpcRotationFinsh"));

			if (_moveInst.isCloseToTerrain)
			{
				UpdateHeigh();
			}
        }
	}

	private void NpcRotationFinsh()
	{
		
	}
}
