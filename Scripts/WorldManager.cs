using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

/// <summary>
/// Owns the current scene: its model (the server's SceneDto plus the map file) and its view (players,
/// npcs, camera). Entering a scene asks the server for it, loads its map through the world layer's
/// WorldMapLoader and rebuilds the view once the map is in.
/// </summary>
public class WorldManager
{
	private static readonly WorldManager instance = new WorldManager();
	public static WorldManager Instance { get { return instance; } }

	/// <summary>The game's opening plot is running: guide and chat stay as the plot leaves them.</summary>
	public static bool GameStartPlotMode = false;

	/// <summary>HideScene keeps the scene's objects (hidden) instead of destroying them, so RestoreScene is quick.</summary>
	public static bool KeepSceneMode = true;

	public delegate void SceneChangedDelegate(SceneDto dto);
	public SceneChangedDelegate OnSceneChanged;

	private WorldModel _worldModel;
	private WorldView _worldView;
	private int _loadingCameraId = -1;
	private Action _restoreFinish;

	public WorldModel getWorldModel()
	{
		return _worldModel;
	}

	public WorldView GetWorldView()
	{
		return _worldView;
	}

	public GameObject GetHeroView()
	{
		return _worldView == null ? null : _worldView.GetHeroView();
	}

	public NpcView GetNpcView()
	{
		return _worldView == null ? null : _worldView.GetNpcView();
	}

	/// <summary>
	/// Asks the server to move the player to sceneId; the answer (a SceneDto) enters it.
	/// branchLine marks a move to another line of the same scene, which the server answers the same way.
	/// </summary>
	public void Enter(int sceneId, int cameraId = -1, bool branchLine = false)
	{
		ServiceRequestAction.requestServer(SceneService.transmit(sceneId), string.Empty, (response) =>
		{
			SceneDto dto = response as SceneDto;
			if (dto != null)
			{
				EnterWithSceneDto(dto, cameraId);
			}
		});
	}

	/// <summary>
	/// Tears down the current view and loads the scene's map; the new view starts when the map is in.
	/// </summary>
	public void EnterWithSceneDto(SceneDto dto, int cameraId = -1)
	{
		if (dto == null)
		{
			return;
		}
		DestroyView();
		_worldModel = new WorldModel(dto);
		_loadingCameraId = cameraId;
		_restoreFinish = null;
		LoadMap();
	}

	private void LoadMap()
	{
		WorldMapLoader loader = AppUtils.GetComponent<WorldMapLoader>(LayerManager.Instance.getWorldLayer());
		loader.loadMapFinish = OnLoadMapFinish;
		loader.LoadMap(_worldModel.GetMapId());
	}

	/// <summary>
	/// false: the base scene is in, the view is built; true: everything is in, npc models load.
	/// </summary>
	private void OnLoadMapFinish(bool allFinish)
	{
		if (_worldModel == null)
		{
			return;
		}
		if (!allFinish)
		{
			_worldModel.SetMapData(MapLoader.Instance.loadData(_worldModel.GetMapId()));
			AppUtils.SetMapFog(_worldModel.GetReourceID(), _worldModel.GetMapRenderInfo(), _worldModel.GetSceneDto().sceneMap);
			_worldView = new WorldView(_worldModel);
			_worldView.listener = new WorldNotifyListener();
			_worldView.toCameraId = _loadingCameraId;
			_loadingCameraId = -1;
			_worldView.Start();
			return;
		}

		WorldMapLoader loader = LayerManager.Instance.getWorldLayer().GetComponent<WorldMapLoader>();
		loader.loadMapFinish = null;
		loader.SetReady(true);
		if (_worldView != null)
		{
			_worldView.CallFinishAllMap();
		}
		NpcView.EnableTrigger = !UIManager.UILOCK;
		LoadWorldSceneMusic();
		ShowBossActivity(_worldModel.GetSceneDto());
		if (OnSceneChanged != null)
		{
			OnSceneChanged(_worldModel.GetSceneDto());
		}
		if (_restoreFinish != null)
		{
			Action finish = _restoreFinish;
			_restoreFinish = null;
			finish();
		}
	}

	/// <summary>
	/// The world boss's scene: its activity state goes to BossModel and its panels (the boss's bar, inspiring, time and
	/// ranking) over the main UI, set from it; they go when another scene is entered.
	/// </summary>
	private void ShowBossActivity(SceneDto dto)
	{
		GameObject mainUI = UIManager.Instance.GetMainUIObj();
		if (mainUI == null)
		{
			return;
		}
		Transform view = mainUI.transform.Find(BOSS_VIEW_NAME);
		com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto bossScene = dto as com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto;
		if (bossScene == null)
		{
			if (view != null)
			{
				view.GetComponentInChildren<BossBarController>().Destroy();
				view.GetComponentInChildren<BossLeftController>().Destroy();
				view.GetComponentInChildren<BossRightController>().Destroy();
				NGUITools.Destroy(view.gameObject);
			}
			return;
		}
		BossModel.Instance.activityInfo = bossScene.activityInfo;
		if (view == null)
		{
			view = NGUITools.AddChild(mainUI, ResourcePoolManager.Instance.SpawnUIPrefab(BOSS_VIEW) as GameObject).transform;
			view.name = BOSS_VIEW_NAME;
		}
		view.GetComponentInChildren<BossBarController>().SetData();
		view.GetComponentInChildren<BossLeftController>().SetData();
		view.GetComponentInChildren<BossRightController>().SetData();
	}

	private const string BOSS_VIEW = "Prefabs/Module/BossModulePrefab/BossActivityView";
	private const string BOSS_VIEW_NAME = "BossActivityView";

	private void DestroyView()
	{
		if (_worldView != null)
		{
			_worldView.Stop();
			if (_worldView.listener != null)
			{
				_worldView.listener.Destroy();
			}
			_worldView.destroy();
			_worldView = null;
		}
	}

	/// <summary>Resumes the view: queued notices are applied and npcs trigger again.</summary>
	public void Start()
	{
		if (_worldView != null)
		{
			_worldView.Play();
		}
	}

	/// <summary>Pauses the view: notices are queued until Start.</summary>
	public void Stop()
	{
		if (_worldView != null)
		{
			_worldView.Stop();
		}
	}

	/// <summary>
	/// Takes the scene off screen (a story plays another map meanwhile): kept hidden in KeepSceneMode,
	/// otherwise destroyed and rebuilt from the model by RestoreScene.
	/// </summary>
	public void HideScene()
	{
		Stop();
		if (!KeepSceneMode)
		{
			DestroyView();
		}
		LayerManager.Instance.getWorldLayer().SetActive(false);
	}

	/// <summary>Brings the hidden scene back, reloading its map; finish runs once it is in.</summary>
	public void RestoreScene(bool keepView, Action finish)
	{
		LayerManager.Instance.getWorldLayer().SetActive(true);
		if (_worldModel == null)
		{
			if (finish != null)
			{
				finish();
			}
			return;
		}
		if (!keepView)
		{
			DestroyView();
		}
		_restoreFinish = finish;
		LoadMap();
	}

	/// <summary>Tells the server where the hero is heading (x, z on the ground), so other players see the walk.</summary>
	public void PlanWalk(float x, float z)
	{
		ServiceRequestAction.requestServer(SceneRequest("/scene/planWalk", x, z));
	}

	/// <summary>Tells the server where the hero stands and which camera shot it sees; the server resets a wrong point.</summary>
	public void VerifyWalk(float x, float z, int shotId)
	{
		GeneralRequest req = SceneRequest("/scene/verifyWalk", x, z);
		req.xparams.Add(shotId);
		ServiceRequestAction.requestServer(req);
	}

	private static GeneralRequest SceneRequest(string action, float x, float z)
	{
		GeneralRequest req = new GeneralRequest();
		req.action = action;
		req.xparams = new List<object>();
		req.xparams.Add(x);
		req.xparams.Add(z);
		return req;
	}

	/// <summary>Plays the scene's day or night music (night while the day/night index is odd).</summary>
	public void LoadWorldSceneMusic()
	{
		if (_worldModel == null || _worldModel.GetSceneDto().sceneMap == null)
		{
			return;
		}
		SceneMap map = _worldModel.GetSceneDto().sceneMap;
		string music = map.dayMusic;
		if (PlayerModel.Instance.DayNightIndex % 2 == 1 && !string.IsNullOrEmpty(map.nightMusic))
		{
			music = map.nightMusic;
		}
		if (!string.IsNullOrEmpty(music))
		{
			AudioManager.Instance.PlayMusic(music, null);
		}
	}

	/// <summary>The first scene is the first row of the scene table, where a new player starts.</summary>
	public bool InFirstScene()
	{
		if (_worldModel == null)
		{
			return false;
		}
		List<SceneMap> scenes = DataCache.getArrayByCls<SceneMap>();
		return scenes != null && scenes.Count > 0 && scenes[0].id == _worldModel.GetSceneDto().id;
	}

	/// <summary>"scene id name (x, z)" of the hero, for bug reports.</summary>
	public string getWorldInfo()
	{
		if (_worldModel == null)
		{
			return string.Empty;
		}
		string info = I18nMessagesManager.gettext("场景:") + _worldModel.GetSceneDto().id + " " + _worldModel.GetSceneDto().name;
		GameObject hero = GetHeroView();
		if (hero != null)
		{
			info += " (" + hero.transform.position.x + "," + hero.transform.position.z + ")";
		}
		return info;
	}
}
