/*
 * Makes a spawned pet model trail its player on the nav mesh. Initialisation looks up the pet's
 * data, spawns its model asynchronously, parents the model under this object, adds a NavMeshAgent
 * and registers the model with PetFollowModel under the player id. Every frame, Update checks the
 * distance to the player. Beyond 1.2 units a repeating timer keeps sending the player's position
 * as the destination; within that distance the walk stops and a wander is scheduled every 30
 * seconds. needToFollow and InWalkAi gate these changes so that a follow starts once per departure
 * and a wander ends as soon as the player moves.
 */
using UnityEngine;
using System;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;


public class PetFollowInfo : MonoBehaviour
{
	/// <summary>
	/// Used to name the per-player follow timer and as the registry key in PetFollowModel.
	/// </summary>
	private string playerId;
	private const string NameAndMarkPrefab = "Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetFollowNameAndMark";
	
	//pet data
	private int petId = -1;
	private Pet pet;
	private float moveSpeed = 1f;
	private Animation petAnimation;

	//move
	private GameObject playerObj;
	private PlayerView playerView;
	private MonoTimer _followTimer;
	private NavMeshAgent followPetAgent;
	private Vector3 _targetPoint;
	/// <summary>
	/// The player's position when the pet last stopped; Update compares against it to see that the
	/// player has moved again.
	/// </summary>
	private Vector3 playerVector3;
	
	//other
	private int _followUpdateTime = 1;  			//follow update frequence
	/// <summary>
	/// True while the pet is at rest and ready to start a new follow; JudgeDistance clears it when
	/// a follow begins and StopWalk sets it again.
	/// </summary>
	private bool needToFollow = true;
	private float _randomFindPathRadius = 2f;		//the radius to find a position after 30 seconds since the player has not walked.
	private float _randomFindPathRunbackDelay = 2f;
	/// <summary>
	/// Set when initialisation is requested while the object is inactive, so Awake can finish it
	/// later.
	/// </summary>
	private bool waitInitPet = false;
	
	/// <summary>
	/// True while the pet is on a random wander; it keeps JudgeDistance from interrupting until the
	/// player moves.
	/// </summary>
	private bool InWalkAi = false;
	
	/// <summary>
	/// Finishes a pet initialisation that was deferred because the object was inactive when InitPet
	/// or InitTestPet was called.
	/// </summary>
	void Awake()
	{
		if(waitInitPet)
		{
			waitInitPet = false;
			GoOnInitPet();
		}
	}
	
	public int GetPetId()
	{
		return petId;
	}
	
	void Update()
	{
		if(playerObj != null && playerVector3 != playerObj.transform.position)
		{
			InWalkAi = false;
		}
		
		if(playerObj != null && !InWalkAi)
		{
			JudgeDistance();
		}
		
		// The agent exists only after the model loads, and StopWalk disables it, so these checks
		// keep the animation choice away from an agent that cannot report a path.
		if(followPetAgent == null)
		{
			return;
		}
		
		if(!followPetAgent.enabled)
		{
			return;
		}
		
		if(!followPetAgent.gameObject.activeInHierarchy)
		{
			return;
		}
		
		if(!followPetAgent.gameObject.activeSelf)
		{
			return;
		}
			
		if(followPetAgent.hasPath)
		{
			AppUtils.PlayAnimation(petAnimation, "run", true);
		}
		else
		{
			ChosePetRunOrIdle();
		}
		
	}
	
	void JudgeDistance()
	{
		Vector3 vector3 = this.transform.position - playerObj.transform.position;
		float magnitude = vector3.magnitude;
		// Within 1.2 units the pet counts as arrived; the needToFollow test lets StopWalk run only
		// once per follow, because StopWalk sets needToFollow back to true.
		if(magnitude < 1.2f)
		{
			if(!needToFollow)
			{
				StopWalk();
				StopTimer(); 
			}
		}
		else 
		{
			// Beyond 1.2 units a follow starts once: the agent takes the player's speed, pending
			// wanders are cancelled and the follow timer begins.
			if(needToFollow)
			{
				needToFollow = false;
				if(playerView != null && followPetAgent != null)
				{
					followPetAgent.speed = playerView.Speed;
				}
				CancelInvoke("BeginWalkAI");
				SetFollowTarget();
			}
		}
	}
	
	/// <summary>
	/// Works like InitPet but leaves any pet already registered for the player in place; asking
	/// again for the same pet id does nothing.
	/// </summary>
	public void InitTestPet(string _playerId, int _petId)
	{
		if(petId == _petId)
		{
			return;
		}
		
		playerId = _playerId;
		petId = _petId;
		
		if(!gameObject.activeInHierarchy)
		{
			waitInitPet = true;
			return;
		}
		
		GoOnInitPet();
	}
	
	public void InitPet(string _playerId, int _petId)
	{
		if(petId == _petId)
		{
			return;
		}
		
		// Frees the player's previously registered follow model and its holder before this pet
		// takes over the registry slot.
		PetFollowModel.Instance.RemoveFollowPet(_playerId);
		
		playerId = _playerId;
		petId = _petId;
		
		if(!gameObject.activeInHierarchy)
		{
			waitInitPet = true;
			return;
		}
		
		GoOnInitPet();
	}
	
	public void GoOnInitPet()
	{
		// Goes ahead only when the id resolves to pet data; the model spawn is asynchronous and
		// continues in OnLoadFinish.
		Pet p = DataCache.getDtoByCls<Pet>(petId);
		if(p != null)
		{
			pet = p;
			ResourcePoolManager.Instance.Spawn (Utility.GetCharacterPrefabPath(p.style), OnLoadFinish, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		}
	}
	
	void OnLoadFinish (UnityEngine.Object inst)
    {
		GameObject followObj = inst as GameObject;
		if(followObj == null)
		{
			return;
		}
		
		AppUtils.SetPetLook(followObj, petId, true, false, true);
		
		if(pet != null)
		{
			// followScale is in units of 1/10000, so a value of 5000 halves the model and 10000
			// leaves it unchanged.
			followObj.transform.localScale = followObj.transform.localScale * (pet.followScale/10000f);
		}
		else
		{
			return;
		}
		
		SetFollowPetInitialPosition(followObj);
		
		//set shader
		Utility.SetPetShader(followObj, true);
		
		//set shadow
		Utility.SetPetShadow(this.gameObject, null, GetPetShadowSize(petId));
		
		petAnimation = followObj.GetComponent<UnityEngine.Animation>();
		if (petAnimation == null)
		{
			GameDebuger.Log("Can't get animation ", true);
		}
		else
		{
			petAnimation.cullingType = AnimationCullingType.AlwaysAnimate;
			petAnimation.clip = null;
			ChosePetRunOrIdle();
		}
				
		// Zero radius and very high acceleration and angular speed make the pet start, stop and
		// turn almost at once.
		followPetAgent = this.gameObject.AddComponent<NavMeshAgent>();
		followPetAgent.radius = 0;
        followPetAgent.acceleration = 1000;
        followPetAgent.angularSpeed = 1000;
		
		InvokeWalkAI();
		
		// Registers the model, not this holder; PetFollowModel reaches this component through the
		// model's parent.
		PetFollowModel.Instance.SetPetFollowUnitInDic(playerId, followObj);
			
    }
	
	private void InitPetNameAndMark()
	{
		GameObject nameObj = NGUITools.AddChild(this.gameObject, ResourcePoolManager.Instance.SpawnUIPrefab(NameAndMarkPrefab) as GameObject);
		PetFollowNameAndMark nameAndMark = nameObj.GetComponent<PetFollowNameAndMark>();
		if (nameAndMark != null)
		{
			nameAndMark.InitNameAndMark(petId, playerId);
		}
	}
	
	/// <summary>
	/// Shadow size is a base size for the population class scaled by followScale, for example
	/// population 2 with followScale 15000 gives 2 * 15000 / 10000 = 3. Other classes, or a missing
	/// pet, give 0.5.
	/// </summary>
	private float GetPetShadowSize(int petId)
	{
		Pet p = DataCache.getDtoByCls<Pet>(petId);
		if(p != null)
		{
			switch(p.population)
			{
				case 1:
					//小动物
					return 0.5f * p.followScale/10000f;
				case 2:
					//大动物
					return 2f * p.followScale/10000f;
				case 3:
					//巨大动物
					return 5f * p.followScale/10000f;
			}
		}
		return 0.5f;
	}
	
	/// <summary>
	/// If the player object is not found, playerObj stays null and Update never measures the
	/// distance.
	/// </summary>
	private void SetFollowPetInitialPosition(GameObject go)
	{
		go.transform.parent = transform;
		playerObj = WorldManager.Instance.GetWorldView().GetPlayerObject(playerId);
		if(playerObj != null)
		{
			transform.position = playerObj.transform.position;
			playerView = playerObj.GetComponent<PlayerView>();
		}
	}
	
	public void SetFollowTarget()
	{
		if(playerObj != null)
		{
			WalkToPoint(playerObj.transform.position);
			StartTimer();
		}
		else
		{
			StopWalk();
			StopTimer();
		}
	}
	
	/// <summary>
	/// The timer is created once per follow and named per player; later calls only resume it.
	/// </summary>
	void StartTimer()
	{
		if (_followTimer == null) 
		{
			_followTimer = TimerManager.GetTimer("PetFollowTimer" + playerId);
			_followTimer.Setup2Time(_followUpdateTime, new MonoTimer.MonoTimeEventHandler(OnFollowUpdate));
		}
		_followTimer.Play();
	}
	
	/// <summary>
	/// Nulling the field makes the next StartTimer build and register a fresh timer.
	/// </summary>
	void StopTimer()
	{
		if (_followTimer != null) 
		{
			_followTimer.RemoveHandler(new MonoTimer.MonoTimeEventHandler(OnFollowUpdate));
			_followTimer.Stop();
			TimerManager.RemoveTimer(_followTimer);
			_followTimer = null;
		}
	}
	
	void OnFollowUpdate()
	{
		if(playerObj != null)
		{
			WalkToPoint(playerObj.transform.position);
		}
		else
		{
			StopWalk();
			StopTimer();
		}
	}
	
	/// <summary>
	/// Re-enables the agent that StopWalk disabled; no destination is set while the agent is on an
	/// off-mesh link or the object is inactive.
	/// </summary>
	private void WalkToPoint(Vector3 playerV3)
	{
		if(followPetAgent == null)
		{
			return;
		}
		_targetPoint = playerV3;
		if(followPetAgent != null)
		{
			followPetAgent.enabled = true;
			if (followPetAgent.enabled &&
				followPetAgent.gameObject.activeInHierarchy &&
				!followPetAgent.isOnOffMeshLink)
			{
				followPetAgent.SetDestination(_targetPoint);
			}
		}
	}
	
	/// <summary>
	/// Remembers where the player stood, drops the path, disables the agent and schedules wandering
	/// again.
	/// </summary>
	private void StopWalk()
	{
		needToFollow = true;
		_targetPoint = Vector3.zero;
		if(playerObj != null)
		{
			playerVector3 = playerObj.transform.position;
		}
		if(followPetAgent == null)
		{
			return;
		}
		
		if(followPetAgent.enabled && followPetAgent.gameObject.activeInHierarchy)
		{
	        followPetAgent.ResetPath();
	        followPetAgent.Stop();
		}
		ChosePetRunOrIdle();
		followPetAgent.enabled = false;
		InvokeWalkAI();
	}
	
	private void BeginWalkAI()
	{
		if(playerObj != null)
		{
			InWalkAi = true;
			// An angle in [0, π) keeps sin non-negative, so the point lies on a half circle of
			// radius 2 on the player's +z side; for example, π/2 gives an offset of (0, 0, 2).
			float _radAngle = UnityEngine.Random.Range(0, Mathf.PI);
	        Vector2 pos = new Vector2(Mathf.Cos(_radAngle) * _randomFindPathRadius, Mathf.Sin(_radAngle) * _randomFindPathRadius);
	        Vector3 loc = this.playerObj.transform.position + new Vector3(pos.x, 0f, pos.y);
	        WalkToPoint(loc);
		}
	}
	
	/// <summary>
	/// Pets with keepRun equal to 1 play "run" even when standing; the others play "idle".
	/// </summary>
	void ChosePetRunOrIdle()
	{
		if(pet != null)
		{
			if(pet.keepRun == 1)
			{
				AppUtils.PlayAnimation(petAnimation, "run", true);
			}
			else
			{
				AppUtils.PlayAnimation(petAnimation, "idle", true);
			}
		}
	}
	
	void InvokeWalkAI()
	{
		// The first wander comes 30 seconds after this call, then one every 30 seconds.
		InvokeRepeating("BeginWalkAI", 30, 30);
	}
	
	/// <summary>
	/// Cancelling and then calling StopWalk, which reschedules the wander, restarts the 30-second
	/// wander countdown and halts any follow.
	/// </summary>
	public void CancleWalkAI()
	{
		CancelInvoke("BeginWalkAI");
		StopWalk();
		StopTimer();
	}
	
	void OnDestroy()
	{
		CancelInvoke("BeginWalkAI");
		StopTimer();
	}
}
