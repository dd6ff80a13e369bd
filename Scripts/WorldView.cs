/*
 * Builds and maintains one world scene from a WorldModel: the hero and other players, NPCs, camera
 * shots and click handling. Start marks the view active, finds the camera controller, sets up
 * camera triggers on the world layer and runs OnLoadMapFinish. OnLoadMapFinish starts the
 * listener, creates players (hero first), then NPCs, camera, click checker and, on the first entry
 * only, many singleton models. While Stop has left the view inactive, incoming notifies are
 * buffered in three dictionaries, and Play replays them. The static FirstEnter and camera ids are
 * shared by every WorldView instance.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;

public class WorldView
{
    /// <summary>
    /// Camera id that InitMap prefers over the map's init camera. InitMap resets it to -1 after
    /// use.
    /// </summary>
    public int toCameraId = -1;
    /// <summary>
    /// UpdateCamera always sets CurrentHeroCameraId, but sets CurrentCameraId only in scenes whose
    /// loginSceneId is 0.
    /// </summary>
    public static int CurrentCameraId, CurrentHeroCameraId;

	private WorldModel _model;
    private CameraController _cameraController;
	private MapCameraTriggerController _cameraTriggerController;
    private NpcView _npcView;
    private Dictionary<string, GameObject> _players;
    private GameObject _heroPlayer;

    /// <summary>
    /// AddPlayer refuses only when the count already exceeds this, so with 25 up to 26 player
    /// objects can exist.
    /// </summary>
    public static int MAX_PLAYER_COUNT = 25;
    public static int MAX_PLAYER_COUNT_LOW = 10;
	public static int MAX_PLAYER_COUNT_HIGH = 25;

	/// <summary>
	/// True until the first OnLoadMapFinish completes. It gates one-time setup and restoring the
	/// player's saved camera shot.
	/// </summary>
	public static bool FirstEnter = true;
	/// <summary>
	/// Combined with SystemSetting.ShowPlayer to set other players' visibility. The hero is never
	/// hidden by it.
	/// </summary>
	public static bool ShowOtherPlayer = true;
	

    public WorldNotifyListener listener;

	/// <summary>
	/// While false, player, position and NPC notifies are buffered instead of applied.
	/// </summary>
	public bool active = false;

    
    /// <summary>
    /// Buffers are keyed by id, so a newer notify for the same player or NPC replaces the older
    /// one. They are created in OnLoadMapFinish and are null before Start.
    /// </summary>
    private Dictionary<string, SimpleXYPlayerDto> _waitingPlayers;
	private Dictionary<string, PointChangeNotify> _changePositionPlayers;
    private Dictionary<int, NpcStateDto> _waitingNpcs;

    public WorldView(WorldModel model)
    {
        this._model = model;
    }

    public void Start()
    {
        active = true;
        this._cameraController = LayerManager.Instance.getWorldCamera().GetComponent<CameraController>();
		_cameraTriggerController = new MapCameraTriggerController();
		_cameraTriggerController.setScene(LayerManager.Instance.getWorldLayer());
        this.OnLoadMapFinish();
	}

	public void UpdateSceneDto() {
		if(_npcView != null) {
			_npcView.UpdateSceneDto();
		}
	}

    /// <summary>
    /// 地图加载成功回调
    /// </summary>
    private void OnLoadMapFinish()
    {
        // The buffers must exist before listener.Start, since notifies may arrive from then on.
        this._waitingPlayers = new Dictionary<string, SimpleXYPlayerDto>();
		this._changePositionPlayers = new Dictionary<string, PointChangeNotify>();
        this._waitingNpcs = new Dictionary<int, NpcStateDto>();
        // listener is a public field and must be assigned before Start.
        this.listener.Start(this);
        // Players come before NPCs, the camera and the click checker, because each of those
        // receives _heroPlayer, which InitPlayers sets.
        this.InitPlayers();
        this.InitNpcs();
        this._cameraController.heroGO = _heroPlayer;
        this.InitMap();
        this.InitClickChecker();
        UIManager.Instance.StartWorldTrigger();

        // Stays false on later entries, so the scene-entry story trigger below runs every time
        // except when CheckLastPlot returns true.
        bool isShowChatStroy = false;
        if (FirstEnter)
        {
            UpgradeRewardController.Instance.Setup();
            ServiceRequestAction.requestServer(PlayerService.logon(), "", delegate { PlayerModel.Instance.CallBackWhenInitUserData(); });
            PetCageModel.Instance.UpDate();

            TowerModel.Instance.SetTowerService(true);
            BaseUIInfoManager.Instance.SetUIInfo();

			ProxyOperatingActivitiesModule.SignInShowing = !AppManager.NewPlayerMode;
			ProxyOperatingActivitiesModule.OpenNotice();

			
			PlayerModel.Instance.upDateActivity();
			PlayerModel.Instance.upDateNewGuy();
			PlayerModel.Instance.UpdateCornucopia(null);
			ActiveManager.Instance.Destroy();
			ActiveManager.Instance.Setup();
			GuildBattleModel.Instance.SetUpGuildBattleInfo();
			GuildModel.Instance.upDateGuildInfo();

			UIManager.Instance.ShowChatView();

			GuideAssistantManager.Instance.Setup();

			PlayerGoodsModel.Instance.Setup();
			PlayerGoodsModel.Instance.GetList();
			FriendModel.Instance.SetUp();
			PacketModel.Instance.update();
			BossModel.Instance.Setup();
			TreasureManager.Instance.Setup();
			ActivityTipsModel.Instance.UpdateActivityTipsItemView();

            // Cleared only after InitMap and the sign-in flag above have read it.
            AppManager.NewPlayerMode = false;
            isShowChatStroy = SceneStoryManager.Instance.CheckLastPlot();
            ProxyOfflineExpModule.Open(-10);
        }

        if (!isShowChatStroy)
        {
            SceneStoryManager.Instance.TriggerStory(SceneStoryTriggerType.WordView, _model.GetSceneDto().id);
        }
        // A pending battle video is played once, then cleared.
        if (BattleManager.Instance.tempGameVideo != null)
        {
            BattleManager.Instance.ForcePlayBattle(BattleManager.Instance.tempGameVideo);
            BattleManager.Instance.tempGameVideo = null;
        }
        // A guild battle field takes its state and time, and puts up its right panel (time, players, actions) at the
        // main UI's copy anchor, where the queue and resource notifies look for it.
        com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto battle = _model.GetSceneDto() as com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto;
        if (battle != null)
        {
            GuildBattleModel.Instance.SetGuildBattleInfo(battle);
            // The panel's name matches the path Stop searches to remove it.
            Transform anchor = UIManager.Instance.GetMainUIObj().transform.Find("TopRightCopyAnchor");
            GameObject right = NGUITools.AddChild(anchor.gameObject, ResourcePoolManager.Instance.SpawnUIPrefab(GUILD_BATTLE_RIGHT) as GameObject);
            right.name = "TopRightGuildBattle";
        }
       
        FirstEnter = false;
    }

    private const string GUILD_BATTLE_RIGHT = "Prefabs/Module/GuildModulePrefab/TopRightGuildBattle";

	// 这个方法是完全加载地图后调用的
	public void CallFinishAllMap() {
		// Needs Start to have run, since _npcView is created there.
		this._npcView.LoadNpcUnitGO();
	}

    #region 初始化地图摄像机
    /// <summary>
    /// Picks the shot to open on. The saved shotId is used only outside new-player mode, on the
    /// first entry and when loginSceneId is 0. Every camera has movieFrameTime reset and all its
    /// triggers registered. If toCameraId is 3 and cameras are 1 (init) and 3, camera 3 is used.
    /// Without a match, the init camera is used; if several are init, the last wins. With neither,
    /// no camera is set.
    /// </summary>
    private void InitMap()
    {
        CameraConfigInfo initCamera = null;
		CameraConfigInfo towCamera = null;
        if (!AppManager.NewPlayerMode)
            if (WorldView.FirstEnter)
                if (_model.GetSceneDto().sceneMap.loginSceneId == 0)
                {
                    toCameraId = PlayerModel.Instance.GetPlayer().shotId;
                    GameDebuger.Log("LastMapCameraId=" + toCameraId);
                }

		if (_model.GetMapDataInfo() != null)
		{
			foreach (CameraConfigInfo c in _model.GetMapDataInfo().cameras)
			{
				c.movieFrameTime = 0;
				foreach (CameraTriggerInfo t in c.cameraTriggerList)
	            {
	                _cameraTriggerController.addCameraTrigger(c, t);
	                
				}
				if (c.id == toCameraId)
	            {
					towCamera = c;
					
				}
				if (c.init)
				{
					initCamera = c;
				}
			}

			if (towCamera != null)
			{
				UpdateCamera(towCamera);
			}
			else if (initCamera != null)
			{
				UpdateCamera(initCamera);
			}
		}

        toCameraId = -1;
        // The hero's world x and z are the map's 2D coordinates, checked against the current
        // camera id.
        if (_heroPlayer != null)
        {
            WorldManager.Instance.PlanWalk(_heroPlayer.transform.position.x, _heroPlayer.transform.position.z);
            WorldManager.Instance.VerifyWalk(_heroPlayer.transform.position.x, _heroPlayer.transform.position.z, CurrentCameraId);
        }
    }

    private void UpdateCamera(CameraConfigInfo config)
    {
        GameDebuger.Log("UpdateCamera=" + config.id);
        // Reads the scene through WorldManager rather than _model.
        if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.loginSceneId == 0)
            CurrentCameraId = config.id;
        CurrentHeroCameraId = config.id;
        this._cameraController.setCamera(LayerManager.Instance.getWorldCameraObj(), config, null, true);
    }

    #endregion

    #region NPC
    private void InitNpcs()
    {
        this._npcView = new NpcView();
        this._npcView.Start(this._model, this._heroPlayer);

        
    }
    #endregion

    #region 玩家
    /// <summary>
    /// 初始化玩家, 玩家ID维护
    /// </summary>
    private void InitPlayers()
    {
        this._players = new Dictionary<string, GameObject>();

        SimpleXYPlayerDto currentPlayerDto = null;
        int count = this._model.GetPlayers().Count;

        for (int i = 0; i < count; i++)
        {
            SimpleXYPlayerDto simpleXYPlayerDto = this._model.GetPlayers()[i];
            if (simpleXYPlayerDto.id == PlayerModel.Instance.GetPlayer().id)
            {
                currentPlayerDto = simpleXYPlayerDto;
                this.AddPlayer(currentPlayerDto);
                break;
            }
        }
        for (int i = 0; i < count; i++)
        {
            SimpleXYPlayerDto simpleXYPlayerDto = this._model.GetPlayers()[i];
            if (simpleXYPlayerDto.id != PlayerModel.Instance.GetPlayer().id)
            {
                this.AddPlayer(simpleXYPlayerDto);
            }
        }

    }
	/// <summary>
	/// Rejects players of another scene, ids already present, and additions over the cap. When
	/// inactive, the dto is buffered for Play instead, after those same checks.
	/// </summary>
	public void AddPlayer(SimpleXYPlayerDto dto)
	{
		if (dto.sceneId != this._model.GetSceneDto().id)
		{
			GameDebuger.Log("AddPlayer Error uid=" + dto.id + " form " + dto.sceneId + " to " + this._model.GetSceneDto().id);
			return;
		}
		if (this._players.ContainsKey(dto.id))
		{
			return;
		}
		if (this._players.Count > MAX_PLAYER_COUNT)
		{
			return;
		}
		if (this.active)
		{
            GameObject obja = new GameObject();
            // The object is registered before its components are set up.
            this._players.Add(dto.id, obja);
			PlayerView playerView;
			if (dto.id == PlayerModel.Instance.GetPlayer().id)
			{
				// The hero gets a HeroView, which the assignment requires to be a PlayerView, so
				// later GetComponent<PlayerView> calls find it.
				playerView = obja.AddComponent<HeroView>();
			}
			else
			{
				playerView = obja.AddComponent<PlayerView>();
			}
			obja.transform.parent = LayerManager.Instance.getWorldLayer().transform;
			
			if (dto.id == PlayerModel.Instance.GetPlayer().id)
			{
                GameObject chatBubbleContainor = Utility.AddChild(obja, (GameObject)ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/HeroLookAtNpcPrefab"));
				this._heroPlayer = obja;
				// Collider is 2 units tall, centred 0.75 up, with radius 0.4.
				CharacterController man = obja.AddComponent<CharacterController>();
				man.center = new Vector3(0f, 0.75f, 0f);
				man.radius = 0.4f;
				man.height = 2f;
				obja.name = "hero";
				obja.AddComponent<JoystickTigger>();
                obja.AddComponent<PlayerUpgradeEffect>();
                obja.AddComponent<PlayerAutoFighting>();
			}
			else
			{
				obja.name = "player_" + dto.id;

				obja.SetActive(SystemSetting.ShowPlayer && ShowOtherPlayer);
			}

			if (this._model.GetMapInfo() != null)
			{
				// rotationY is placed directly as the quaternion's y component, with w 1, not as
				// an angle.
				obja.transform.rotation = new Quaternion(0f, this._model.GetMapInfo().rotationY, 0f, 1f);

				// The dto's 2D y becomes world z; the stand position starts from height 10.
				Vector3 vector = AppUtils.GetSceneStandPosition(new Vector3(dto.x, 10f, dto.y), Vector3.zero);
				obja.transform.position = vector;
			}


			playerView.LoadPlayerObject(dto);
        }
        else
        {
            this._waitingPlayers[dto.id] = dto;
        }
    }
    #endregion

    /// <summary>
    /// Reuses the world layer's WorldClickChecker or adds one, then gives it the NPC view and hero.
    /// It must run after InitPlayers and InitNpcs.
    /// </summary>
    private void InitClickChecker()
    {
        WorldClickChecker worldClickChecker = LayerManager.Instance.getWorldLayer().GetComponent<WorldClickChecker>();
        if (worldClickChecker == null)
        {
            LayerManager.Instance.getWorldLayer().AddComponent<WorldClickChecker>();
            worldClickChecker = LayerManager.Instance.getWorldLayer().GetComponent<WorldClickChecker>();
        }
        worldClickChecker.npcView = this._npcView;
        worldClickChecker.heroGO = this._heroPlayer;
        GameObject joystick = UIManager.Instance.GetVirtualJoystick();
        if (joystick != null)
        {
            joystick.GetComponent<WorldJoystick>().Init(worldClickChecker);
        }
    }

    public void AddNewPlayer(SimpleXYPlayerDto dto)
    {
        // The model keeps the player even when AddPlayer drops it for scene mismatch or the cap.
        this._model.AddPlayer(dto);
        this.AddPlayer(dto);
    }

    public void KickoutPlayer(ShortXYPlayerDto dto)
    {
        this.LeavePlayer(dto);
    }

    /// <summary>
    /// Clears the player from the live objects, the waiting buffer and the model. A buffered
    /// position change for the id stays, but Play skips it because no object exists.
    /// </summary>
    public void LeavePlayer(ShortXYPlayerDto dto)
    {
        GameObject playerGO = null;
        this._players.TryGetValue(dto.id, out playerGO);
        if (playerGO != null)
        {
            playerGO.GetComponent<PlayerView>().DestroyMe();
            this._players.Remove(dto.id);
        }
        if (this._waitingPlayers.ContainsKey(dto.id))
        {
            this._waitingPlayers.Remove(dto.id);
        }
        this._model.RemovePlayer(dto.id);
    }

    public void PlanWalkPoint(PlanWalkPointNotifyInfo notify)
    {
		// A walk notify received while inactive is stored as a position change, so on Play the
		// player is placed at the target rather than walking there.
		if (active == false) {
			MarkChangePosition(notify.playerId, notify.x, notify.y);
			return;
		}
		GameObject playerGO = null;
        this._players.TryGetValue(notify.playerId, out playerGO);
        if (playerGO != null)
        {
            Vector3 vector = AppUtils.GetSceneStandPosition(new Vector3(notify.x, 0f, notify.y), Vector3.zero);
            playerGO.GetComponent<PlayerView>().WalkToPoint(vector);
        }
    }

    public void ResetPlayerPoint(PointResetNotify notify)
    {
        // The active check comes before the scene check, so a buffered reset is kept even for
        // another scene.
        if (active == false)
        {
            MarkChangePosition(notify.playerId, notify.x, notify.y);
            return;
        }
        if (notify.sceneId != this._model.GetSceneDto().id)
        {
            GameDebuger.Log("ResetPlayerPoint not the same scene");
            return;
        }
        GameObject playerGO = null;
        this._players.TryGetValue(notify.playerId, out playerGO);
        if (playerGO != null)
        {
            Vector3 vector = AppUtils.GetSceneStandPosition(new Vector3(notify.x, 0f, notify.y), Vector3.zero);
            playerGO.GetComponent<PlayerView>().StopWalk(vector);

			// Called for any player whose object exists, not only the hero.
			MissionGuidePathFinder.Instance.GotoNextNpc();
        }
    }

    /// <summary>
    /// 传送玩家位置
    /// </summary>
    /// <param name="notify"></param>
	public void ChangePlayerPosition(PointChangeNotify notify)
	{
		CameraConfigInfo initCamera = null;
		CameraConfigInfo towCamera = null;
		if (notify.playerId == PlayerModel.Instance.GetPlayerId())
		{
			foreach (CameraConfigInfo c in _model.GetMapDataInfo().cameras)
			{
				c.movieFrameTime = 0;

				if (c.id == notify.shotId)
				{
					towCamera = c;
				}
				if (c.init)
				{
					initCamera = c;
				}
			}

			if (towCamera == null)
			{
				towCamera = initCamera;
			}
		}
        if (this.active)
        {
            if (notify.playerId == PlayerModel.Instance.GetPlayerId())
            {
                CameraTriggerInfo iniTarrigerConfig = new CameraTriggerInfo();
                iniTarrigerConfig.initPersonPoint = AppUtils.GetSceneStandPosition(new Vector3(notify.x, 0f, notify.y), Vector3.zero);
                PetFollowModel.Instance.ResetFolloPetPosition(iniTarrigerConfig.initPersonPoint, notify.playerId);
                 
				this._cameraController.CleanCamera();
                this._cameraController.setCamera(LayerManager.Instance.getWorldCameraObj(), towCamera, iniTarrigerConfig, false);
            }
            else
            {
                GameObject playerGO = null;
                this._players.TryGetValue(notify.playerId, out playerGO);
                if (playerGO != null)
                {
                    Vector3 vector = AppUtils.GetSceneStandPosition(new Vector3(notify.x, 0f, notify.y), Vector3.zero);
                    playerGO.GetComponent<PlayerView>().StopWalk(vector);
                    PetFollowModel.Instance.ResetFolloPetPosition(vector, notify.playerId);
                }
            }
        }
        else
        {
            this.MarkChangePosition(notify.playerId, notify.x, notify.y,notify.shotId);
        }
    }

	/// <summary>
	/// shotId -1, the default, means Play changes no camera. The position is also written into the
	/// model's dto for the player, if it has one.
	/// </summary>
	private void MarkChangePosition(string playerId, float x, float y,int shotId=-1)
    {
        PointChangeNotify dto = new PointChangeNotify();
        dto.x = x;
        dto.y = y;
        dto.playerId = playerId;
		dto.shotId = shotId;
		this._changePositionPlayers[playerId] = dto;

        SimpleXYPlayerDto simpleXYPlayerDto = this._model.GetSimpleXYPlayerDto(playerId);
        if (simpleXYPlayerDto != null)
        {
            simpleXYPlayerDto.x = x;
            simpleXYPlayerDto.y = y;
        }
    }

    /// <summary>
    /// NPC appearances are buffered by npcId while inactive.
    /// </summary>
    public void NpcAppear(NpcStateDto dto)
    {
        if (this.active)
        {
            this._npcView.AddNpcUnit( dto, true);
        }
        else
        {
            this._waitingNpcs[dto.npcId] = dto;
        }
    }

    /// <summary>
    /// Removes from the NPC view even when inactive, as well as from the buffer.
    /// </summary>
    public void NpcDisapear(int npcId)
    {
        this._npcView.RemoveNPC(npcId);
        if (this._waitingNpcs.ContainsKey(npcId))
        {
            this._waitingNpcs.Remove(npcId);
        }
    }

    public void ChangeSceneWeather(SceneWeatherNotify notify)
    {
        this._model.GetSceneDto().weatherId = notify.weatherId;
        this._model.GetSceneDto().weather = notify.weather;
        // Additions run before removals, so an NPC listed in both ends up removed.
        foreach (NpcStateDto dto in notify.addNpcStates)
        {
            this.NpcAppear(dto);
        }
        foreach (int id in notify.removeNpcStates)
        {
            this.NpcDisapear(id);
        }
    }

    #region 显示/隐藏场景内容
    /// <summary>
    /// Replays buffered notifies in order: players, then position changes, then NPCs. Players come
    /// first so newly created players get their buffered positions.
    /// </summary>
    public void Play()
    {
        if (active)
        {
            return;
        }
        // Set before replaying, so AddPlayer creates objects instead of writing back into
        // _waitingPlayers while it is being enumerated.
        active = true;
        this.listener.StartNotifyListener();
        this._npcView.Play();
        foreach (SimpleXYPlayerDto dto in this._waitingPlayers.Values)
        {
            this.AddPlayer(dto);
        }
        this._waitingPlayers.Clear();
        foreach (PointChangeNotify notify in this._changePositionPlayers.Values)
        {
            if (notify != null)
            {
                GameObject playerGO = null;
                this._players.TryGetValue(notify.playerId, out playerGO);
                if (playerGO != null)
                {
                    Vector3 vector = AppUtils.GetSceneStandPosition(new Vector3(notify.x, 0f, notify.y), Vector3.zero);
                    playerGO.GetComponent<PlayerView>().StopWalk(vector);
                    PetFollowModel.Instance.ResetFolloPetPosition(vector, notify.playerId);
                    // A camera change applies only to the local player with a real shotId.
                    if (notify.shotId != -1)
					{	
						CameraConfigInfo initCamera = null;
						CameraConfigInfo towCamera = null;
						if (notify.playerId == PlayerModel.Instance.GetPlayerId())
						{
							foreach (CameraConfigInfo c in _model.GetMapDataInfo().cameras)
							{
								c.movieFrameTime = 0;
								
								if (c.id == notify.shotId)
								{
									towCamera = c;
								}
								if (c.init)
								{
									initCamera = c;
								}
							}
							
							if (towCamera == null)
							{
								towCamera = initCamera;
							}
							if (towCamera != null)
							{	
								// When falling back to the init camera, that config's id is
								// overwritten with shotId.
								towCamera.id = notify.shotId;
								this._cameraController.CleanCamera();
								BattleManager.Instance.ClearnOrigCameraConfigInfo();
								this._cameraController.setCamera(LayerManager.Instance.getWorldCameraObj(), towCamera, null, true);
							}
							
						}

					}
                }
            }
        }
		this._changePositionPlayers.Clear();

        foreach (NpcStateDto dto in this._waitingNpcs.Values)
        {
            this._npcView.AddNpcUnit(dto, true);
        }
        this._waitingNpcs.Clear();
    }

    /// <summary>
    /// Deactivates only NPCs and the guild battle panel. Player objects stay.
    /// </summary>
    public void Stop()
    {
        if (!active)
        {
            return;
        }
        active = false;
        if (this._npcView != null)
        {
            this._npcView.Stop();
        }
        // Tolerates a missing main UI.
        Transform right = UIManager.Instance.GetMainUIObj() != null ? UIManager.Instance.GetMainUIObj().transform.Find("TopRightCopyAnchor/TopRightGuildBattle") : null;
        if (right != null)
        {
            right.GetComponent<GuildBattleRightController>().Destroy();
            NGUITools.Destroy(right.gameObject);
        }
    }

    /// <summary>
    /// 检查是否显示或者隐藏玩家
    /// </summary>
    public void CheckPlayerShowOrHide()
    {
        // Applies the current visibility settings to every player except the hero.
        foreach (GameObject player in _players.Values)
        {
            if (player != _heroPlayer)
                player.SetActive(SystemSetting.ShowPlayer && ShowOtherPlayer);
        }
    }
    #endregion

    public GameObject GetHeroView()
    {
        return this._heroPlayer;
    }

    public NpcView GetNpcView()
    {
        return this._npcView;
    }

    #region 销毁
    /// <summary>
    /// Destroys every player view, including the hero's, then the hero's auto-fighting component
    /// and all NPCs. The world layer is reactivated if hidden, and then all its children are
    /// removed.
    /// </summary>
    public void destroy()
    {
        active = false;
        this._cameraController.heroGO = null;
        foreach (GameObject player in this._players.Values)
        {
            player.GetComponent<PlayerView>().DestroyMe();
        }
        if (this._heroPlayer != null)
        {
            this._heroPlayer.GetComponent<PlayerAutoFighting>().DestroyMe();
        }
        this._players.Clear();
        this._npcView.Destroy();

        if (!LayerManager.Instance.getWorldLayer().gameObject.activeSelf)
            LayerManager.Instance.getWorldLayer().gameObject.SetActive(true);

        Utility.removeGameObjectChildren(LayerManager.Instance.getWorldLayer());
    }
    #endregion


    /// <summary>
    /// Returns the live dictionary, so changes by callers alter this view's player state.
    /// </summary>
    public Dictionary<string, GameObject> GetCurrentPlayersObjDic()
    {
        return this._players;
    }
    /// <summary>
    /// 取传入id所对应玩家
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public GameObject GetPlayerObject(string playerId)
    {
        if (_players != null)
        {
            if (_players.ContainsKey(playerId))
            {
                return _players[playerId];
            }
            return null;
        }
        return null;
    }

}
