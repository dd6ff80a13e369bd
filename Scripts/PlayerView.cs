/*
 * Drives one player character in the world: a NavMeshAgent moves it, a character model is loaded
 * from the resource pool, and while riding a mount model's animation stands in for the rider's.
 * LoadPlayerObject must supply the player data before Start runs, because Start reads its move
 * speed. Start spawns the model at once for the local hero, or leaves spawning and release to
 * ShowChecker for other players. Update turns the agent's path state into run or idle animation
 * and retries a stalled walk, while WalkToPoint, StopWalk and ResetPath start and end paths.
 * Mounting, dismounting and teardown must undo the speed bonus and pooled models in a fixed order.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;

public class PlayerView : MonoBehaviour
{
    public NpcView npcView;
    /// <summary>
    /// Created disabled in Start; UpdatePlayerPosition, WalkToPoint and PlayRunAnimation enable it,
    /// and StopWalk disables it again.
    /// </summary>
    private NavMeshAgent agent;
    /// <summary>
    /// The Animation that PlayAnimation drives: the rider's own while on foot and the mount's while
    /// riding, so Update's idle and run clips play on whichever body is moving.
    /// </summary>
    private Animation curAnimation;
    private Animation playerAnimation;


    /// <summary>
    /// Destination of the current walk. Vector3.zero means no target, so Update retries only while
    /// it is nonzero, and a target exactly at the origin counts as none.
    /// </summary>
    private Vector3 _targetPoint;
    private bool _stop;
    protected Transform myTransform;

    private GameObject _heroModelObject;
    /// <summary>
    /// True when the player data's id matches the local player. Only then are the step sound, walk
    /// planning and mission checks used, and the model is loaded without ShowChecker.
    /// </summary>
    private bool _isHero;

   //===============坐骑宠物相关=============================
    private PetMount _curRidingPetMount;
    private Animation petRideAnimation;

    private GameObject _petModelObject;
    /// <summary>
    /// Set only after a mount model has loaded and its animation was found.
    /// ChangPlayerSpeedWithRiding reads it to choose between multiplying and dividing the speed
    /// bonus.
    /// </summary>
    private bool _isRiding;
    private PlayerRidingPosControl playerPosControl;

    void Awake()
    {
        myTransform = gameObject.transform;
    }

    /// <summary>
    /// Player data from LoadPlayerObject. WalkToPoint and StopWalk write the ground position back
    /// into it, with world z stored in its y.
    /// </summary>
    private SimpleXYPlayerDto _dto = null;
    void Start()
    {
        // An acceleration and turn rate of 1000 make the agent reach speed and face its heading
        // almost at once, and radius 0 gives it no avoidance footprint.
        agent = AppUtils.GetComponent<NavMeshAgent>(gameObject);
        agent.radius = 0;
        agent.speed = _dto.moveSpeed;
        agent.acceleration = 1000;
        agent.angularSpeed = 1000;
        // Stays disabled until the model is grounded in UpdatePlayerPosition.
        agent.enabled = false;

        if (_dto != null)
            InitPlayerView();
    }

    private void InitPlayerView()
    {
        // The hero spawns its model at once. Other players hand both callbacks to ShowChecker,
        // which then decides when the model is created and when it is released.
        if (_isHero)
            OnNewCallback(null);
        else
        {
            ShowChecker showChecker = AppUtils.GetComponent<ShowChecker>(gameObject);
            showChecker.Setup(OnNewCallback, OnDeleteCallback, "hero");
        }
    }

    private void OnNewCallback(GameObject go)
    {
        Debug.Log("PlayerView OnNewCallback");
        // Guards against a second spawn if the callback fires while a model already exists. The
        // prefab is chosen by gender and delivered to OnLoadFinish.
        if (_heroModelObject == null)
        {
            ResourcePoolManager.Instance.Spawn(AppUtils.GetHeroPrefabPath(_dto.gender), OnLoadFinish, ResourcePoolManager.PoolType.DONT_DESTROY);
        }
    }

    private void OnDeleteCallback(GameObject go)
    {
        Debug.Log("PlayerView OnDeleteCallback");
        if (_heroModelObject != null)
        {

            // Pooled models are reused, so the collider and rider control are removed before the
            // model goes back to the DONT_DESTROY pool, so a later spawn does not carry them over.
            BoxCollider boxCollider = _heroModelObject.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                DestroyImmediate(boxCollider);
            }

            PlayerRidingPosControl playerPosContrl = _heroModelObject.GetComponent<PlayerRidingPosControl>();
            if (playerPosContrl != null)
            {
                DestroyImmediate(playerPosContrl);
            }
            ResourcePoolManager.Instance.Despawn(_heroModelObject, ResourcePoolManager.PoolType.DONT_DESTROY);
            _heroModelObject = null;
            playerAnimation = null;
            // The mount model goes to a different pool than the rider, and the follow pet
            // registered under this player's id is removed along with it.
            if (_petModelObject != null)
            {
                ResourcePoolManager.Instance.Despawn(_petModelObject, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
                _petModelObject = null;
            }
            PetFollowModel.Instance.RemoveFollowPet(_dto.id);
        }
    }

    public void LoadPlayerObject(SimpleXYPlayerDto dto)
    {
        this._dto = dto;
        // Speeds above 15 are replaced with 5, so 20 becomes 5 while 15 is kept. This must run
        // before Start copies the value into the agent.
        if (_dto.moveSpeed > 15)
            _dto.moveSpeed = 5;

        if (dto.id == PlayerModel.Instance.GetPlayerId())
            _isHero = true;
    }

    void OnLoadFinish(Object inst)
    {
        GameObject prefab = inst as GameObject;
        // Parents the spawned model under this object at zero offsets. A null result ends setup
        // before any dressing or animation.
        _heroModelObject = Utility.AddPoolChild(gameObject, prefab, 0, 0, 0);

        if (_heroModelObject == null)
        {
            GameDebuger.Log("PlayerView OnLoadFinish null");
            return;
        }

        AppUtils.PlayerChangeClothAtGameStart(_heroModelObject, _dto.dress, _dto.gender);

        SetPlayerObjTag(_heroModelObject);

        SetPlayerBoxCollider(_heroModelObject);

        // Shader, shadow and animation optimizer are applied only to models that have no
        // FS_ShadowSimple component.
        if (_heroModelObject.GetComponent<FS_ShadowSimple>() == null)
        {
            Utility.SetPetShader(_heroModelObject, true);
            Utility.SetPetShadow(_heroModelObject, null, 0.5f);
            Utility.SetUnitAnimationOptimizer(_heroModelObject);
        }

        UpdatePlayerPosition();//复杂地型上放一个固定坐标有可能穿地

        // Without an Animation component the rest of setup is skipped, including pets, riding and
        // the name display.
        playerAnimation = _heroModelObject.GetComponent<Animation>();
        if (playerAnimation == null)
            return;
        curAnimation = playerAnimation;
        PlayAnimation("idle", false);
        // Sample applies the first idle frame now instead of at the next animation update.
        curAnimation.Sample();

        if (_dto != null)
        {
            PetFollowModel.Instance.InitAllFollowWhenGameStart(_dto);//初始化宠物跟随
            PetRidingModel.Instance.InitAllPetRideWhenGameStart(_dto, this);          //初始化骑乘
            // The name component is added here only when the player is not riding. For a rider,
            // OnLoadPetRideFinish adds it after the mount is placed.
            if (_dto.mountDto.ridingPetId == 0 && gameObject.GetComponent<PlayerNameAndTitle>() == null)     //初始化名字紫钻信息
                gameObject.AddComponent<PlayerNameAndTitle>().InitPlayerNameAndTitle(_dto);
            if (_isHero)  //由于接收服务器主角坐标有延迟 延时判断正在寻路中的任务或者护送 不放ShowChecker里
                MissionGuidePathFinder.Instance.JudgeMissionOrEscort(true);
        }
    }

    //修理添加碰撞避免人物初始化时在地形外
    void UpdatePlayerPosition()
    {
        // The position is grounded before the agent is enabled, so the agent starts from the
        // corrected spot.
        Vector3 newPos = AppUtils.GetSceneStandPosition(this.transform.position);
        this.transform.position = newPos;
        agent.enabled = true;
    }

    //新手引导添加
    private void SetPlayerObjTag(GameObject playerModelObject)
    {
        playerModelObject.tag = "PlayerTag";
        int unitLayer = LayerMask.NameToLayer("UnitLayer");//  设为此层才会触发射线检测  UnityEngine.Collider 胶囊刚体碰撞 的碰撞检测
        playerModelObject.layer = unitLayer;
        // A child that has children of its own is handled by a recursive call that sets it and its
        // subtree, and leaf children are set directly, so the whole hierarchy gets the tag and
        // layer.
        for (int i = 0; i < playerModelObject.transform.childCount; i++)
        {
            if (playerModelObject.transform.GetChild(i).childCount > 0)
                SetPlayerObjTag(playerModelObject.transform.GetChild(i).gameObject);
            else
            {
                playerModelObject.transform.GetChild(i).gameObject.tag = "PlayerTag";
                playerModelObject.transform.GetChild(i).gameObject.layer = unitLayer;
            }
        }
    }

    private void SetPlayerBoxCollider(GameObject playerModelObject)
    {
        // The collider is resized to 0.7 by 3 by 0.7 only for another player, never the local one,
        // who has a nonzero escortId while the scene type is 8.
        if(_dto.escortId > 0 && WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 8 && _dto.id != PlayerModel.Instance.GetPlayer().id)
        {
            BoxCollider box = AppUtils.GetComponent<BoxCollider>(playerModelObject);
            if (box != null)
                box.size = new Vector3(0.7f, 3f, 0.7f);
        }
    }

    public GameObject GetPlayerObject()
    {
        return _heroModelObject;
    }

    public float Speed
    {
        get { return agent.speed; }
    }

    public void PlayIdleAnimation()
    {
        PlayAnimation("idle", true);
        StopSound();
    }

	public void PlayRunAnimation()
    {
		agent.enabled = true;
		PlayAnimation("run", false);

        // _run lets the looped step sound start once per run instead of on every frame that Update
        // calls this; StopSound clears it.
        if (_isHero && !_run)
        {
            _run = true;
            AudioOption option = new AudioOption();
            option.isLoop = true;
            option.stayTime = 60;
            AudioManager.Instance.PlaySound("sound_character/sound_setp_01", option);
        }
	}
    
    
    
	//动作播放，但不播放音效
	private void PlayAnimation(string action,bool crossFade)
	{
		AppUtils.PlayAnimation(curAnimation,action,crossFade);
	}

    protected virtual void OnUpdate(){}
    private bool _run;
    private bool _waitDelay;

    void Update()
    {
        // Nothing runs until the agent exists, is enabled and its object is active.
        if (agent == null) return;
        if (!agent.enabled) return;

        if (!agent.gameObject.activeInHierarchy) return;
        if (!agent.gameObject.activeSelf) return;

        // While a path exists, any pending retry is cancelled.
        if (agent.hasPath)
        {
            PlayRunAnimation();
            _stop = false;
            _waitDelay = false;
            CancelInvoke();
        }
        else
        {
            PlayIdleAnimation();
            _stop = true;
            // With no path but a target still set, a retry is scheduled after 0.5 seconds if the
            // mission path finder still reports path finding here, and _waitDelay keeps this to
            // one pending retry. Otherwise the guide path and the target are dropped.
            if (!_targetPoint.Equals(Vector3.zero))
            {
                if (MissionGuidePathFinder.Instance.IsPathFinding(myTransform.position))
                {
                    if (!_waitDelay)
                    {
                        _waitDelay = true;
                        Invoke("DelayWalkToTargetPoint", 0.5f);
                    }
                }
                else
                {
                    MissionGuidePathFinder.Instance.ClearNpcPath();
                    _targetPoint = Vector3.zero;
                }
            }
        }
        OnUpdate();
    }

    private void DelayWalkToTargetPoint()
    {
        // ResetPath cancels pending invokes and clears _waitDelay, and DelayReWait clears it again
        // 0.5 seconds later, so Update can schedule the next retry while the path is still
        // missing.
        ResetPath();
        WalkToPoint(_targetPoint);
        Invoke("DelayReWait", 0.5f);
    }

    private void DelayReWait()
    {
        _waitDelay = false;
    }

    private void CheckPathFinder()
    {
        // When path finding has ended here, guide marks are hidden unless an escort or mission
        // mark is active, in which case mission or escort state is judged again. While path
        // finding is still active but the agent has no path, the NPC path is cleared.
        if (!MissionGuidePathFinder.Instance.IsPathFinding(myTransform.position))
        {
            if (!MissionGuidePathFinder.Instance.InEscortMark && !MissionGuidePathFinder.Instance.InMissionMark)
                MissionGuidePathFinder.Instance.HideAllGuildMark();
            else
                MissionGuidePathFinder.Instance.JudgeMissionOrEscort(true);
        }
        else if (!agent.hasPath)
        {
            MissionGuidePathFinder.Instance.ClearNpcPath();
        }
    }

    public void WalkToPoint(Vector3 targetPoint)
    {
        // The target is written into the player data even when there is no agent.
        _dto.x = targetPoint.x;
        _dto.y = targetPoint.z;
        if (agent==null) return;
        // Re-enables this component, which StopWalk disables, so that Update runs again.
        base.enabled = true;
        if (_isHero)
            WorldManager.Instance.PlanWalk(targetPoint.x, targetPoint.z);
        // The old path and any pending retry are cleared before the new target is stored.
        ResetPath();
        _targetPoint = targetPoint;

        if (agent != null)
        {
            agent.enabled = true;
            if (agent.enabled && agent.gameObject.activeInHierarchy)
            {
                // SetDestination is skipped while the agent is crossing an off-mesh link, but the
                // target is still kept for Update's retry.
                if (!agent.isOnOffMeshLink)
                    agent.SetDestination(_targetPoint);

                _stop = false;
            }
        }
    }

    void OnUpdateIiTween()
    {
        if (Terrain.activeTerrain != null)
        {
            // Sets the height to the active terrain's sampled height and keeps only the yaw,
            // removing any tilt.
            myTransform.position = new Vector3(myTransform.position.x, Terrain.activeTerrain.SampleHeight(myTransform.position), myTransform.position.z);
            myTransform.eulerAngles = new Vector3(0.0f, myTransform.eulerAngles.y, 0.0f);
        }
    }

    void OnReachDestination()
    {
        PlayIdleAnimation();
        ResetPath();
    }

    void OnCollisionEnter(Collision collision)
    {
        GameDebuger.Log(" collision enter");
        
    }

    public void ResetPath()
    {
        _waitDelay = false;
        CancelInvoke();
        // Retry state and pending invokes are cleared first, so they reset even when the agent is
        // missing or disabled.
        if (agent == null || !agent.enabled)
            return;
        if (agent.enabled && agent.gameObject.activeInHierarchy)
        {
            agent.ResetPath();
            agent.Stop();
        }

    }

    public void StopWalk(Vector3 position)
    {
        _dto.x = position.x;
        _dto.y = position.z;
        _targetPoint = Vector3.zero;
        if (agent == null) return;
        // Disabling this component stops Update, so no retry or animation change follows the stop.
        base.enabled = false;
        myTransform.position = position;

        // The agent is enabled just long enough for OnReachDestination's ResetPath to act, because
        // ResetPath returns early on a disabled agent, and is then disabled again.
        agent.enabled = true;
        _stop = true;
        OnReachDestination();
        agent.enabled = false;
    }

    public virtual void StopAndIdle()
    {
        StopWalk(myTransform.position);
    }

    public bool IsStop()
    {
        return _stop;
    }
    
    public virtual void DestroyMe()
    {
        // Removes the same components as OnDeleteCallback before pooling the models, then destroys
        // this whole object.
        StopSound();
        
        if (_heroModelObject != null)
        {
            BoxCollider boxCollider = _heroModelObject.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                DestroyImmediate(boxCollider);
            }

            PlayerRidingPosControl playerPosContrl = _heroModelObject.GetComponent<PlayerRidingPosControl>();
            if (playerPosContrl != null)
            {
                DestroyImmediate(playerPosContrl);
            }
        }
        ResourcePoolManager.Instance.Despawn(_heroModelObject, ResourcePoolManager.PoolType.DONT_DESTROY);
        _heroModelObject = null;
        if (_petModelObject != null)
        {
            ResourcePoolManager.Instance.Despawn(_petModelObject, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
            _petModelObject = null;
        }
        
        if (_dto != null)
        {
            PetFollowModel.Instance.RemoveFollowPet(_dto.id);
        }
      
        Destroy(gameObject);
    }
    
    private void StopSound()
    {
        if (_isHero && _run)
        {
            _run = false;
            StopStepSound();
            
        }
    }
    
    public static void StopStepSound()
    {      
       // Stops the looped step sound through the same sound path that PlayRunAnimation starts, and
       // needs no instance because it is static.
       AudioManager.Instance.StopSound("sound_character/sound_setp_01");
    }

    #region 技能调整人物移速
    public void ChangePlayerSpeed(float speedScale)
    {
        if(agent != null)
        {
            // A positive scale divides the speed and a non-positive one multiplies it by its
            // negation. From a speed of 5, a scale of 2 gives 2.5, a scale of -2 gives 10, and 0
            // gives 0.
            if(speedScale > 0)
                agent.speed = agent.speed / speedScale;
            else
                agent.speed = agent.speed * -1 * speedScale; 
        }
    }
    #endregion

    //========================宠物相关功能======================================
    public SimpleXYPlayerDto GetSimpleXYPlayerDto()
    {
        return _dto;
    }

    //加载指定ID的坐骑 跳转到骑乘状态 辅骑不会走这个接口
    public void SwitchToRidingState(int petId)
    {
        // Needs the rider model. The Pet and PetMount records are looked up by the same id, and
        // both must exist.
        if (_heroModelObject == null)
            return;
        Pet pet = DataCache.getDtoByCls<Pet>(petId) as Pet;
        PetMount petMount = DataCache.getDtoByCls<PetMount>(petId) as PetMount;
        if (pet != null && petMount != null)
        {
            // Dismounting first, also from the pet already ridden, divides out the old mount's
            // speed bonus and releases its model before _curRidingPetMount is replaced.
            if (_isRiding)
                SwitchToPlayerState();
            _curRidingPetMount = petMount;
            // The mount prefab is chosen by the pet's style and loads asynchronously into
            // OnLoadPetRideFinish.
            ResourcePoolManager.Instance.Spawn(Utility.GetCharacterPrefabPath(pet.style), OnLoadPetRideFinish, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        }
        else
            Debug.LogError("pet or petMount is null");
    }

    private void OnLoadPetRideFinish(Object inst)
    {
        GameObject prefab = inst as GameObject;
        if (_heroModelObject == null && prefab != null) //原来人物模型为空 不准备骑坐骑了 宠物模型返回
        {
            ResourcePoolManager.Instance.Despawn(prefab, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
            return;
        }
        _petModelObject = Utility.AddPoolChild(gameObject, prefab, 0, 0, 0);
        if (_petModelObject == null)
        {
            GameDebuger.Log("PlayerView OnLoadPetRideFinish null");
            return;
        }
        AppUtils.SetPetLook(_petModelObject, _curRidingPetMount.id, true, false, true);
        // rideScale is in ten-thousandths, so 12000 scales the model by 1.2. A result with any
        // component not above zero, such as from a rideScale of 0, keeps the original scale.
        Vector3 tranScale = _petModelObject.transform.localScale * (_curRidingPetMount.rideScale / 10000.0f);
        if(tranScale.x > 0 && tranScale.y > 0 && tranScale.z > 0)
            _petModelObject.transform.localScale = tranScale;
        // The rider plays a ride pose chosen by rideAction. From here on curAnimation is the
        // mount's, so later idle and run clips play on the mount.
        AppUtils.PlayAnimation(playerAnimation, GetPlayerRideAction(_curRidingPetMount.rideAction));
        playerAnimation.Sample();

        //寻找骑宠的动作
        petRideAnimation = _petModelObject.GetComponent<Animation>();
        if (petRideAnimation == null)
        {
            Debug.LogError("petRideAnimation is null");
            return;
        }
        //播放动作
        curAnimation = petRideAnimation;
        PlayAnimation("idle", false);
        curAnimation.Sample();

        //设置骑乘位置
        SetPlayerMountRiding();

        //设置骑乘状态
        _isRiding = true;
        // _isRiding must be set before this call, because the speed is multiplied only while
        // riding.
        ChangPlayerSpeedWithRiding();
		
		// A later mount keeps the existing name component and only moves it.
		if(gameObject.GetComponent<PlayerNameAndTitle>() == null)
            gameObject.AddComponent<PlayerNameAndTitle>().InitPlayerNameAndTitle(_dto);
		else
            InvokeResetPlayerHudPosition();
    }


    //人物姓名及称号更新
    private void InvokeResetPlayerHudPosition()
    {
        gameObject.GetComponent<PlayerNameAndTitle>().UpdatePlayerNameAndTtilePosition(_dto.id);
    }

    private void SetPlayerMountRiding()
    {
        // The rider is moved to the mount's Mount_Riding point, and a PlayerRidingPosControl on
        // the rider is set up with that point. If the point is missing, nothing moves and an error
        // is logged.
        Transform playerMountedObj = AppUtils.GetMountingPoint(_petModelObject, "Mount_Riding");
        if (playerMountedObj == null)
        {
            if (_curRidingPetMount == null)
                Debug.LogError("this Pet hasn't Mount_Riding");
            else
                Debug.LogError("this Pet hasn't Mount_Riding,Pet ID: " + _curRidingPetMount.id);
            return;
        }
        _heroModelObject.transform.position = new Vector3(playerMountedObj.position.x, playerMountedObj.position.y, playerMountedObj.position.z); 
        playerPosControl = AppUtils.GetComponent<PlayerRidingPosControl>(_heroModelObject);
        playerPosControl.Setup(this._heroModelObject.transform, playerMountedObj);
    }

    private void RemovePlayerMountRiding(bool isHide = false)
    {
        playerPosControl = _heroModelObject.GetComponent<PlayerRidingPosControl>();
        if (playerPosControl != null)
        {
            // Hiding only turns off isControl, so ShowRidingPet can set the control up again; a
            // full dismount removes the control.
            if (isHide)
            {
                playerPosControl.isControl = false;
            }
            else
            {
                playerPosControl.Remove();
                playerPosControl = null;
            }
        }

        // The model is passed back through Utility.AddPoolChild with zero offsets, as in
        // OnLoadFinish, and the returned object replaces the field.
        _heroModelObject = Utility.AddPoolChild(gameObject, _heroModelObject, 0, 0, 0);

        if (_heroModelObject == null)
        {
            GameDebuger.Log("PlayerView SwitchToPlayerState Fail");
            return;
        }
    }

    private string GetPlayerRideAction(int actionType)
    {
        string rideAction = string.Empty;
        // Values 1 to 4 select a ride pose; any other value uses idle.
        switch (actionType)
        {
            case 1:
                rideAction = "SceneStandby";
                break;
            case 2:
                rideAction = "keepSit";
                break;
            case 3:
                rideAction = "zuoqi";
                break;
            case 4:
                rideAction = "stand";
                break;
            default:
                rideAction = "idle";
                break;
        }
        return rideAction;
    }

    //改传速
    private void ChangPlayerSpeedWithRiding()
    {
        if (agent != null)
        {
            // rideSpeed is in ten-thousandths, so 2000 gives a factor of 1.2: a speed of 5 becomes
            // 6 on mounting and 6 returns to 5 on dismounting, which needs the same mount record.
            float bianLiang = 1.0f + _curRidingPetMount.rideSpeed / 10000.0f;
            if (_isRiding)
            {
                agent.speed *= bianLiang;
            }
            else
            {
                agent.speed /= bianLiang;
            }
        }
    }

    //隐藏坐骑 播待机动作
    public void HideRidingPet()
    {
        // The mount stays loaded and is only deactivated, so the riding flag and the speed bonus
        // remain in place.
        RemovePlayerMountRiding(true);
        AppUtils.PlayAnimation(playerAnimation, "idle");
        if (_petModelObject != null)
            _petModelObject.SetActive(false);
    }

    //显示坐骑 播骑乘动作
    public void ShowRidingPet()
    {
        if (_petModelObject != null)
            _petModelObject.SetActive(true);
        SetPlayerMountRiding();
        // Needs the current mount record, which stays set while the mount is only hidden.
        AppUtils.PlayAnimation(playerAnimation, GetPlayerRideAction(_curRidingPetMount.rideAction));
    }

    //跳转到PlayerState
    public void SwitchToPlayerState()
    {
        if (_isRiding == false)
            return;

        RemovePlayerMountRiding();
        //播放动作
        curAnimation = playerAnimation;
        PlayAnimation("idle", false);
        curAnimation.Sample();
        // The flag is cleared before the speed change so the bonus is divided out, and the mount
        // record is cleared only after it, because the factor is read from that record.
        _isRiding = false;
        ChangPlayerSpeedWithRiding();    //改传速
        
        ResourcePoolManager.Instance.Despawn(_petModelObject, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        _petModelObject = null;
        _curRidingPetMount = null;
        petRideAnimation = null;

        InvokeResetPlayerHudPosition();
    }
}
