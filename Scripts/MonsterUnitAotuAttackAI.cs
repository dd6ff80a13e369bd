/*
 * Drives an aggressive monster that chases the hero at speed 5. It starts once the hero is within
 * the visual radius of the spawn point and gives up when it strays past the follow radius. It
 * triggers the monster's battle when within 1 unit of the hero, and after re-enabling it waits 3
 * seconds before attacking again.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.data;

/// <summary>
/// 主动出击的怪物 AI
/// </summary>
public class MonsterUnitAotuAttackAI : MonsterUnitAI
{
	private bool _following;

	private float _visualRadius = 4f;		// 视线半径  
	private float _followRadius = 6f;		// 跟随半径
	
	private bool _enableAttack = true;
	
	public MonsterUnitAotuAttackAI()
	{
		
	}
	
	protected override float Speed
	{
		get
		{
			return 5f;
		}
	}
	
	/// <summary>
	/// Non-zero config radii replace the defaults of 4 and 6.
	/// </summary>
	protected override void StartWalkAI()
	{
		NpcMonster npc = _monster.GetNpc() as NpcMonster;
		if (npc.visualRadius != 0)
		{
			_visualRadius = npc.visualRadius;
		}
		
		if (npc.followRadius != 0) 
		{
			_followRadius = npc.followRadius;
		}
	}
	
	private void WalkBack()
	{
		WalkToPoint(_oriPosition);
	}

	protected override void OnUpdate()
	{
		if (!_enableAttack)
		{
			return;
		}
		
		// Starting the chase measures spawn to hero, and ending it measures spawn to monster. With
		// radii 4 and 6, a hero 3 units from spawn starts the chase, and the monster turns back
		// once it is more than 6 units from spawn.
		if (!_following)
		{
			float originDistance = (_oriPosition - _monster.GetHeroPosition()).magnitude;
			if (originDistance <= _visualRadius)
			{
				_following = true;
			}
		}
		else
		{
			float originDistance = (_oriPosition - _monster.GetUnitGO().transform.position).magnitude;
			if (originDistance > _followRadius)
			{
				_following = false;
				WalkBack();
			}
		}
		
		if (_following)
		{
			// Retargets the hero's current position every frame while following.
			WalkToPoint(_monster.GetHeroPosition());
			
			if (NpcView.EnableTrigger &&
				_monster.enabled && 
				!_monster.waitingTrigger &&
				_monster.GetDistanceToHero() <= 1.0f && 
				!AppManager.TestMode && XSocket.IsOnLink)
			{
				_monster.StopHeroWalking();
				UIManager.Instance.HideJoystick();
				_monster.Trigger();
			}
		}
	}

	/// <summary>
	/// Disabling ends the chase, halts the agent where it stands and cancels a pending DelayAttack.
	/// Enabling keeps attacks off until DelayAttack runs 3 seconds later.
	/// </summary>
	public override void SetEnabled(bool enabled)
	{
		base.SetEnabled(enabled);
		
		if (!enabled) 
		{
			_following = false;
			_enableAttack = false;
		}
		else
		{
			_enableAttack = false;
			Invoke("DelayAttack", 3f);
		}
		
		if(!enabled)
		{
			StopWalk(gameObject.transform.position);
			Destroy();
	   }
	}
	
	
	private void DelayAttack()
	{
		_enableAttack = true;
	}
	
	public override void Destroy()
	{
		CancelInvoke("DelayAttack");
    }
}
