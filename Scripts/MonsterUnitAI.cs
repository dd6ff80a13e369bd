/*
 * Provides the base movement behaviour for monsters. Start records the spawn position and adds a
 * NavMeshAgent. Once SetMonsterUnit supplies a monster, Update calls StartWalkAI a single time,
 * then switches between idle and run animations by remaining path distance each frame. Subclasses
 * override Speed, StartWalkAI, OnUpdate and OnReachDestination, and _stop makes OnReachDestination
 * fire once per arrival. If no child Animation exists, no agent is added and every movement call
 * returns early.
 */
using UnityEngine;


public class MonsterUnitAI : MonoBehaviour 
{
	private NavMeshAgent agent;
	private Animation anim;

	private Vector3 _targetPoint;
	private bool _stop;
	
	protected Vector3 _oriPosition;
	protected bool _init;
	protected MonsterUnit _monster;
	
	public MonsterUnitAI()
	{
		
	}
	
	public void SetMonsterUnit(MonsterUnit monster)
	{
		_monster = monster;
	}

	void Start () 
	{
		_oriPosition = gameObject.transform.position;
		anim = GetComponentInChildren<Animation>();

		if (anim == null)
		{
			return;
		}
		anim.wrapMode = WrapMode.Loop;
		
		PlayAnimation("idle", false);
		
		// A zero radius and very high acceleration and turn speed make the agent start, stop and
		// turn almost at once.
		agent = gameObject.AddComponent<NavMeshAgent>();
		agent.radius = 0;
		agent.speed = Speed;
		agent.acceleration = 1000;
		agent.angularSpeed = 1000;
		_init = true;
	}

	protected virtual float Speed
	{
		get
		{
			return 2f;
		}
	}

	public void PlayIdleAnimation()
	{
		PlayAnimation("idle", true);
	}

	public void PlayRunAnimation()
	{
		PlayAnimation("run", false);
	}

	private void PlayAnimation(string action, bool crossFade)
	{
		AppUtils.PlayAnimation(anim,action,crossFade);
	}

	void Update()
	{
		if (_monster == null)
		{
			return;
		}
		// _init is set only by a successful Start, so StartWalkAI runs once, on the first frame
		// after both Start and SetMonsterUnit.
		if (_init)
		{
			_init = false;
			StartWalkAI();
		}
		
		if (agent == null)
		{
			return;
		}
		if (agent.enabled == false)
		{
			return;
		}
		if (agent.gameObject.activeInHierarchy == false)
		{
			return;
		}
		if (agent.gameObject.activeSelf == false)
		{
			return;
		}
		if (agent.isOnOffMeshLink == true)
		{
			return;
		}
		
		// A remaining distance of zero counts as arrival. Idle plays every frame, but
		// OnReachDestination fires only on the first arrival frame, guarded by _stop.
		if (agent.remainingDistance == 0)
		{
			PlayIdleAnimation();
			if (!_stop)
			{
				_stop = true;
				OnReachDestination();
			}
		}
		else
		{
			PlayRunAnimation();
			if (_stop)
			{
				_stop = false;
			}
		}
		
		OnUpdate();
	}

	protected virtual void StartWalkAI()
	{
	
	}
	
	protected virtual void OnUpdate()
	{
		
	}

	/// <summary>
	/// The destination is set only when the agent is usable. _stop is cleared either way so the
	/// next arrival fires the callback again.
	/// </summary>
	public void WalkToPoint(Vector3 targetPoint)
	{
		if (agent == null)
		{
			return;
		}
		
		_targetPoint = targetPoint;
		if (agent != null)
		{
			if (agent.enabled == true && 
				agent.gameObject.activeInHierarchy == true &&
				agent.isOnOffMeshLink == false)
			{
				agent.SetDestination(_targetPoint);
			}
			_stop = false;
		}
	}

	
	private void OnUpdateIiTween()
	{
		
		if (Terrain.activeTerrain != null)
		{
			Transform trans = gameObject.transform;
			trans.position = new Vector3(trans.position.x,Terrain.activeTerrain.SampleHeight(transform.position),trans.position.z);
			trans.eulerAngles = new Vector3(0,trans.eulerAngles.y,0);
		}
	}


	protected virtual void OnReachDestination()
	{
	}

	void OnCollisionEnter (Collision collision) 
	{
		GameDebuger.Log(" collision enter", true);
	}

	public void ResetPath()
	{
		if (agent == null || agent.enabled == false)
		{
			return;
		}
		
		agent.ResetPath ();
		agent.Stop();
	}

	/// <summary>
	/// Moves the monster straight to position and treats that as an arrival, calling
	/// OnReachDestination at once.
	/// </summary>
	public void StopWalk(Vector3 position)
	{
		gameObject.transform.position = position;
		
		if (agent != null && agent.enabled == true && 
				agent.gameObject.activeInHierarchy == true &&
				agent.isOnOffMeshLink == false)
		{
			agent.SetDestination(position);
		}

		_stop = true;

		OnReachDestination();
	} 

	public bool IsStop()
	{
		return _stop;
	}
	
	/// <summary>
	/// Disabling the MonoBehaviour also stops Update.
	/// </summary>
	public virtual void SetEnabled(bool enabled)
	{
		this.enabled = enabled;
	}
	
	public virtual void Destroy()
	{
		
	}
}
