/*
 * Drives a wandering monster. It walks from spawn to a random point on a circle of radius
 * _randomFindPathRadius (2 unless visualRadius is set), waits 1 second, walks back, waits 3
 * seconds, and repeats. OnReachDestination drives the alternation through Invoke by method name,
 * so WalkOut and WalkBack must keep those names. An arrival while disabled is remembered in
 * delayRech and replayed on re-enable.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.data;

/// <summary>
/// 自动遇敌的怪物 AI
/// </summary>
public class MonsterUnitAutoWalkAi : MonsterUnitAI
{
	private bool _walkOut;
	private bool delayRech = false;
	
	private float _randomFindPathRadius = 2f;
	private float _randomFindPathRunbackDelay = 1f;
	private float _randomFindPathAIDelay = 3f;
	
	public MonsterUnitAutoWalkAi()
	{
		
	}
	
	protected override float Speed
	{
		get
		{
			return 2f;
		}
	}
	
	protected override void StartWalkAI()
	{
		NpcMonster npc = _monster.GetNpc() as NpcMonster;
		if (npc.visualRadius != 0)
		{
			_randomFindPathRadius = npc.visualRadius;
		}
		
		WalkOut();
	}

	private void WalkOut()
	{		                                                               
		_walkOut = true;                                                   
		                                                                   
		// Picks a random angle: f = π/2 with radius 2 gives offset (0, 0, 2), a target 2 units
		// along z from spawn.
		float f = Random.Range(0, 2 * Mathf.PI);                           
		Vector2 v = new Vector2();                                         
		v.x = Mathf.Cos(f) * _randomFindPathRadius;                        
		v.y = Mathf.Sin(f) * _randomFindPathRadius;                        
		                                                                   
		Vector3 targetPoint = _oriPosition + new Vector3(v.x, 0, v.y);     
		WalkToPoint(targetPoint);                                          
	}                                                                      
	                                                                       
	private void WalkBack()                                                
	{                                                                      
		_walkOut = false;                                                  
		WalkToPoint(_oriPosition);                                         
	}                                                                      
	                                                                       
	/// <summary>
	/// While disabled, the arrival is recorded instead of scheduling the next leg.
	/// </summary>
	protected override void OnReachDestination()                           
	{                                                                      
		if(!enabled)
		{
			delayRech = true;
			return;
		}

		if(_walkOut)                                                       
		{                                                                  
			Invoke("WalkBack", _randomFindPathRunbackDelay);               
		}                                                                  
		else                                                               
		{                                                                  
			Invoke("WalkOut", _randomFindPathAIDelay);                     
		}                                                                                                                                           
   }                                                                      

   /// <summary>
   /// Disabling cancels scheduled legs and stops in place. StopWalk then calls OnReachDestination,
   /// which sets delayRech because enabled is already false. Enabling with delayRech cancels
   /// leftovers and restarts the cycle from that arrival.
   /// </summary>
   public override void SetEnabled(bool enabled)
   {
		base.SetEnabled(enabled);

		if(!enabled)
		{
			Destroy();
	   }
	   
	   if(!enabled)
	   {
		   StopWalk(gameObject.transform.position);
	   }
	   
	   if(enabled && delayRech)
	   {
		   delayRech = false;
		   Destroy();
				OnReachDestination();
	   }
		
	}                                                                      
	
	/// <summary>
	/// Cancels both kinds of pending leg.
	/// </summary>
	public override void Destroy()
	{
		CancelInvoke("WalkBack");
		CancelInvoke("WalkOut");
	}
}
