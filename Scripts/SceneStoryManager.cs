/*
 * Maps game events to story plots and drives their playback, recording and follow-up actions.
 * Setup stores the finished plot ids and indexes every Plot from DataCache under a "type-param"
 * key. TriggerStory builds the same key from an event and plays the plot indexed under it.
 * PlayStory skips finished plots, loads the story file and plays it only when the story's map
 * matches the current scene, while ReplayStory can instead fade out, load the story's map, play
 * and then restore the world. When a story ends, OnStoryFinishCallBack marks it finished, reports
 * it to the server and starts the plot's finish action, unless test mode is set; Setup must run
 * first, since the trigger table and finished list are created there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.obrevel.xy.modules.scene.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class SceneStoryManager
{
	#region TriggerType
	/// <summary>
	/// Trigger codes form the first half of the "type-param" key matched against Plot.triggerType
	/// in Setup.
	/// </summary>
	public const int Trigger_EnterScene = 1;
	public const int Trigger_AcceptMission = 2;
	public const int Trigger_SubmitMission = 3;
	public const int Trigger_BattleWin = 4;
	public const int Trigger_BattleLose = 5;
	public const int Trigger_CollectNpc = 6;
    #endregion

    #region FinishType
    /// <summary>
    /// Finish codes are compared with entries of Plot.type; the Plot.param entry at the same index
    /// holds the battle or mission id for that action.
    /// </summary>
    public const int Finish_EnterBattle = 1;
	public const int Finish_AcceptMission = 2;
	public const int Finish_SubmitMission = 3;
    public const int Finish_GETITEM = 4;
    public const int Finish_OPEMUI = 5;
	#endregion

	#region SingletonPattern
	private static readonly SceneStoryManager instance = new SceneStoryManager();
	public static SceneStoryManager Instance { get { return instance; } }
	#endregion

	public delegate void OnPlotFinishDelegate(int plotId);
	/// <summary>
	/// Invoked with the plot id whenever a story finishes through OnStoryFinishCallBack, in test
	/// mode as well.
	/// </summary>
	public OnPlotFinishDelegate OnPlotFinish;

	private SceneStoryPlayer _storyPlayer;
	/// <summary>
	/// Finished plot ids; Setup stores the caller's list reference, so ids appended here also
	/// appear in that list.
	/// </summary>
	private List<int> _plots;
	/// <summary>
	/// Key example: triggerType 2 and triggerParam 1005 give "2-1005"; when two plots share a key,
	/// the first in DataCache order is kept.
	/// </summary>
	private Dictionary<string, Plot> _plotTriggers;
	/// <summary>
	/// Set by PlayStory and ReplayStory and read when a story finishes, so it reflects the most
	/// recently started story.
	/// </summary>
	private bool _testMode;
	private SceneStoryInfo _storyInfo;
	private CameraConfigInfo _origCameraConfigInfo;

	/// <summary>
	/// Reuses the player and dictionary across calls but rebuilds the trigger table each time.
	/// </summary>
	public void Setup(List<int> plots)
	{
		_plots = plots;
		if(_storyPlayer == null)
		{
			_storyPlayer = new SceneStoryPlayer();
		}
		
		if(_plotTriggers == null)
		{
			_plotTriggers = new Dictionary<string, Plot>();
		}
		else
		{
			_plotTriggers.Clear();
		}
		
		var list = DataCache.getArrayByCls<Plot>();
		foreach(Plot p in list)
		{
			string t = p.triggerType.ToString() + "-" + p.triggerParam.ToString();
			if(!_plotTriggers.ContainsKey(t))
			{
				_plotTriggers.Add(t, p);
			}
		}
	}

	public bool CheckLastPlot()
	{
		int plotid = PlayerModel.Instance.GetPlayer().plotId;
		// The pending id is cleared before playing, so it is consumed once even if playback is
		// refused; zero or below means nothing is pending.
		PlayerModel.Instance.GetPlayer().plotId = 0;
		if(plotid > 0)
		{
			return PlayStory(plotid);
		}
		return false;
	}

	public void TriggerStory(int type, string param)
	{
		// The raw string must follow the same "type-param" format that Setup builds, or no plot
		// will match.
		string t = type.ToString() + "-" + param;
		TriggerStory(t);
	}

	public void TriggerStory(int type, int param)
	{
		string t = GetTriggerStr(type, param);
		TriggerStory(t);
	}

	string GetTriggerStr(int type, int param)
	{
		return type.ToString() + "-" + param.ToString();
	}

	public bool HasTriggerStory(int type, int param)
	{
		return false;
	}

	public void TriggerStory(String trigger)
	{
		// Unknown keys are ignored, and PlayStory may still refuse a matched plot.
		if(_plotTriggers.ContainsKey(trigger))
		{
			Plot p = _plotTriggers[trigger];
			PlayStory(p.id);
		}
	}

	public void FinishPlotMission()
	{

	}

	private void OnStoryFinishCallBack(int plotId)
	{
		// In test mode listeners are notified, but nothing is recorded and no finish action runs.
		if(_testMode)
		{
			if(OnPlotFinish != null)
			{
				OnPlotFinish.Invoke(plotId);
			}
			return;
		}
		
		// The id is added before the follow-up actions, so IsPlotFinish already returns true while
		// they run.
		_plots.Add(plotId);
		ServiceRequestAction.requestServer(PlotService.record(plotId), string.Empty, null);
		GameDebuger.Log("PlotRecord " + plotId, true);
		
		if(OnPlotFinish != null)
		{
			// The analytics event is only sent when a listener is attached.
			UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("游戏剧情_") + plotId);
			OnPlotFinish.Invoke(plotId);
		}

		var plot = DataCache.getDtoByCls<Plot>(plotId);
		if(plot == null)
		{
			Debug.LogError("Plot is null,id = " + plotId);
			return;
		}
		if(plot.type != null)
		{
			// The number of nonzero params selects the follow-up: one runs the finish action of
			// entry 0, two sends the end request that submits the mission, any other count runs
			// neither. Example: type [2,0] and param [3001,0] give a count of 1 and accept mission
			// 3001.
			int count = 0;
			for(int i = 0; i < plot.type.Count; i++)
			{
				// param is indexed by the length of type, so it must have at least as many
				// entries.
				if(plot.param[i] != 0) count++;
			}
			
			if(count == 1)
			{
				DoStoryFinishAction(plot, 0);
			}
			else if(count == 2)
			{
				//完成任务
				DoStoryPlotEnd(plot);
			}
		}
		
		// A plot with a scene also requests that scene and enters the returned SceneDto,
		// regardless of the count above.
		if(!string.IsNullOrEmpty(plot.plotScene))
		{
			ServiceRequestAction.requestServer(SceneService.plot(plot.id), string.Empty, (res) =>
			{
				SceneDto dto = res as SceneDto;
				WorldManager.Instance.EnterWithSceneDto(dto);
			});
		}
	}

	/// <summary>
	/// On the server's reply, looks up the mission paired with type 3 and completes it with the
	/// reward and next mission from the reply; nothing happens if the player does not hold that
	/// mission.
	/// </summary>
	void DoStoryPlotEnd(Plot plot)
    {
        ServiceRequestAction.requestServer(PlotService.end(plot.id), I18nMessagesManager.gettext("提交任务"), (response) =>
            {
                PlotMissionDto dto = response as PlotMissionDto;
				int missionId = GetPlotParam(plot, Finish_SubmitMission);
				int plotId = GetPlotParam(plot, Trigger_AcceptMission);
				PlayerMissionDto mission = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
				if(mission != null)
				{
					MissionManager.Instance.SubmitMissionSuccessed(mission, dto.submitMissionReward, dto.acceptMission);
				}
			});
	}

	/// <summary>
	/// Returns the param of the first entry whose type equals the given number, or 0 when none
	/// does. Example: type [3,2] and param [4001,4002] with type 2 give 4002.
	/// </summary>
	int GetPlotParam(Plot plot, int type)
	{
		for(int i = 0; i < plot.type.Count; i++)
		{
			if(plot.type[i] == type)
				return plot.param[i];
		}
		return 0;
	}

	/// <summary>
	/// The index selects which type/param pair to act on; item and UI types do nothing.
	/// </summary>
	void DoStoryFinishAction(Plot plot, int index)
	{
		int id = plot.param[index];
		switch (plot.type[index]) 
		{
	    case Finish_EnterBattle:
			ServiceRequestAction.requestServer(PlotService.ready(id), I18nMessagesManager.gettext("进入战斗"), onBattleGameVideo);

	        break;
	    case Finish_AcceptMission:
			//接任务
			PlayerMissionDto missionDto = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(id);
			// Accepts by id when the player has no record of the mission, otherwise passes the
			// existing record.
			if(missionDto == null)
			{
				MissionManager.Instance.AcceptMission(id, false);
			}
			else
			{
				MissionManager.Instance.AcceptMission(missionDto, false);
			}
	        break;
	    case Finish_SubmitMission:
			//交任务
			PlayerMissionDto mission = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(id);
			if(mission != null)
			{
				MissionManager.Instance.SubmitMission(mission, false);
			}
	        break;
        case Finish_GETITEM:
	            break;
        case Finish_OPEMUI:
	            break;
		}
	}

	bool HasNextPlot(Plot plot)
	{
		return false;
	}

	private void onBattleGameVideo(GeneralResponse response)
    {
		// The cast throws if the response is not a GameVideo.
		GameVideo gameVideo = (GameVideo)response;
		BattleManager.Instance.PlayBattle(gameVideo, false, false, string.Empty);
	}

    /// <summary>
    /// Outside test mode, a plot whose first entry is type 3 is refused when the player lacks the
    /// mission in param[0]. The server is told the plot is in progress before playback starts, and
    /// the player's result is returned.
    /// </summary>
    public bool Play(SceneStoryInfo info, bool testMode, bool replayMode = false)
	{
		Plot plot = DataCache.getDtoByCls<Plot>(info.id);
		if(!testMode && plot.type != null)
		{
			int count = 0;
			for(int i = 0; i < plot.type.Count; i++)
			{
				if(plot.param[i] != 0) 
					count++;
			}
			if(count > 0)
			{
				int missionId = plot.param[0];
				if(plot.type[0] == Trigger_SubmitMission)
				{
					var mission = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
					if(mission == null)
						return false;
				}
			}
		}

		if(!testMode)
		{
			GameDebuger.Log("PlotDoing " + info.id, true);
            ServiceRequestAction.requestServer(PlotService.doing(info.id), string.Empty, null);
		}

		return _storyPlayer.Play(info, HasNextPlot(plot), replayMode, OnStoryFinishCallBack);
	}
	
	/// <summary>
	/// Example: id 12 loads "ConfigFiles/Story/12.story". Returns false for finished plots, map
	/// mismatches and missing files.
	/// </summary>
	public bool PlayStory(int storyId, bool testMode = false)
	{
		_testMode = testMode;
        if(IsPlotFinish(storyId) && !testMode)
		{
			return false;
		}

		var plot = DataCache.getDtoByCls<Plot>(storyId);

		string path = "ConfigFiles/Story/" + storyId + ".story";

		if (Utility.IsFileExit(path, "prefab"))
		{
			SceneStoryInfo info = GameStoryUtility.LoadGameStory(path, typeof(SceneStoryInfo)) as SceneStoryInfo;
			if (info != null)
			{
				// Compares the story's map id as a string with the current world's resource id;
				// test mode skips this check.
				if(testMode || GetStoryMapId(info).ToString() == WorldManager.Instance.getWorldModel().GetReourceID())
				{
					return Play(info, testMode);
				}
			}
		}
		else
		{
			GameDebuger.Log("Can not find the file which the path is " + path, true);
			if(!testMode)
			{
				GameDebuger.Log("PlotDoing " + storyId, true);
                ServiceRequestAction.requestServer(PlotService.doing(storyId), string.Empty, null);
			}
			// A missing story file is treated as an instantly finished story, so its follow-up
			// actions still run.
			OnStoryFinishCallBack(plot.id);
		}
		return false;
	}

	/// <summary>
	/// Always runs in test mode, so nothing is recorded; a story on another map loads that map
	/// first.
	/// </summary>
	public void ReplayStory(int storyId)
	{
		GameDebuger.Log("ReplayStory plotId=" + storyId, true);
		_testMode = true;

		var plot = DataCache.getDtoByCls<Plot>(storyId);
		
		string path = "ConfigFiles/Story/" + storyId + ".story";

		if (Utility.IsFileExit(path, "prefab"))
		{
			SceneStoryInfo info = GameStoryUtility.LoadGameStory(path, typeof(SceneStoryInfo)) as SceneStoryInfo;
			if (info != null)
			{
				if(GetStoryMapId(info).ToString() == WorldManager.Instance.getWorldModel().GetReourceID())
				{
					Play(info, _testMode, true);
				}
				else
				{
					LoadMapAndPlayPlot(info);
				}
			}
		}
		else
		{
			GameDebuger.Log("Can not find the file which the path is " + path, true);
		}
	}

	/// <summary>
	/// Uses sceneResId when positive, otherwise the scene's own id; e.g. sceneResId 0 and id 1001
	/// give 1001.
	/// </summary>
	int GetStoryMapId(SceneStoryInfo info)
	{
        var scene = DataCache.getDtoByCls<SceneMap>(info.sceneId);
        if(scene.sceneResId > 0)
        {
            return scene.sceneResId;
        }
        return scene.id;
	}

	/// <summary>
	/// Disables NPC triggers, popups and main UI and saves the camera config so
	/// OnSceneRestoreFinish can put them back; fades to black before loading when the screen is not
	/// already black.
	/// </summary>
	void LoadMapAndPlayPlot(SceneStoryInfo storyInfo)
	{
		_storyInfo = storyInfo;
		
		RandomTollgateTrigger.Waiting = false;
		LayerManager.Instance.GetPlayerNameCamera().SetActive(false);
		UIManager.UILOCK = true;
		NpcView.EnableTrigger = false;
		PopoTrigger.CanShowPopo = false;
		UIManager.Instance.CloseOtherModule();
		UIManager.Instance.HideMainUI();

		if(!WorldManager.GameStartPlotMode)
		{
			GuideManager.Instance.HideGuide();
		}

		_origCameraConfigInfo = LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().camInfo;

		if(NGUIFadeInOut.IsNotAllBlack())
		{
			var plot = DataCache.getDtoByCls<Plot>(storyInfo.id);
			AppUtils.FadeOut(OnFinishFadeEffect, string.Format(I18nMessagesManager.gettext("载入剧情[{0}]..."), plot.name));
		}
		else
		{
			OnFinishFadeEffect(); //如果黑色已经完成了，就直接执行下一步
		}
	}

	void OnFinishFadeEffect()
	{
		ProxyMainModule.Close();
		LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().camInfo = null;
		UIManager.Instance.EnterStoryMode();
		WorldManager.KeepSceneMode = false;
		WorldManager.Instance.HideScene();
		WorldMapLoader world = LayerManager.Instance.getWorldLayer().GetComponent<WorldMapLoader>();
		// The callback is assigned before LoadMap so it is in place when loading reports back.
		world.loadMapFinish = OnLoadMapFinish;
		world.LoadMap(GetStoryMapId(_storyInfo));
	}

	void OnLoadMapFinish(bool allFinish)
	{
		// Only a completed load proceeds; the callback is then unhooked so later map loads do not
		// reach this method.
		if(allFinish)
		{
			UIManager.UILOCK = false;

			int mapId = GetStoryMapId(_storyInfo);
			var mapData = MapLoader.Instance.loadData(mapId);
			AppUtils.SetMapFog(mapId.ToString(), mapData, null);
			
			WorldMapLoader world = LayerManager.Instance.getWorldLayer().GetComponent<WorldMapLoader>();
			world.loadMapFinish = null;

			if(_storyPlayer != null)
			{
				_storyPlayer.Play(_storyInfo, true, true, OnReplayPlotFinish);
			}
		}
	}

	void OnReplayPlotFinish(int plotId)
	{
        AppUtils.FadeIn();
        WorldManager.Instance.RestoreScene(false, OnSceneRestoreFinish);
	}

	/// <summary>
	/// Reverses the changes made in LoadMapAndPlayPlot; the camera is restored only when a world
	/// model exists, and the saved replay state is cleared last.
	/// </summary>
	void OnSceneRestoreFinish()
	{
		WorldManager.KeepSceneMode = !SystemSetting.LowMemory;
        NpcView.EnableTrigger = true;
        PopoTrigger.CanShowPopo = true;
		LayerManager.Instance.GetPlayerNameCamera().SetActive(true);
		UIManager.Instance.ExitStoryMode();

		if(WorldManager.Instance.getWorldModel() != null)
		{
			AppUtils.SetMapFog(WorldManager.Instance.getWorldModel().GetReourceID(), WorldManager.Instance.getWorldModel().GetMapRenderInfo(), WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap);

			LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().setCamera(
				LayerManager.Instance.getWorldCameraObj(), _origCameraConfigInfo, null, true);
		}

        GamePauseController.Instance.Play();

		_storyInfo = null;
		_origCameraConfigInfo = null;
	}

	public void AddFinishPlot(int plotId)
	{
		// Ignored before Setup or for ids already finished; otherwise follows the normal finish
		// path, subject to the current test mode flag.
		if(_plots != null && !_plots.Contains(plotId))
		{
			OnStoryFinishCallBack(plotId);
		}
	}

	public bool IsPlotFinish(int plotId)
	{
		// Before Setup no plot counts as finished.
		if(_plots == null)
			return false;
		return _plots.Contains(plotId);
	}

	public void StopStory()
	{
		if(_storyPlayer != null)
		{
			_storyPlayer.Stop();
		}
	}

	public void ReplayStory()
	{
		if(_storyPlayer != null)
		{
			_storyPlayer.Replay();
		}
	}

	/// <summary>
	/// Scans finished plots with exactly two nonzero params and, when the param paired with type 3
	/// equals missionId, returns the param paired with type 2; returns 0 if none match. Iterating
	/// _plots requires Setup to have run.
	/// </summary>
	public int GetStoryAcceptMission(int missionId)
	{
        foreach (var item in _plots)
        {
            var plot = DataCache.getDtoByCls<Plot>(item);
            if (plot.type != null)
            {
                int count = 0;
                for (int i = 0; i < plot.type.Count; i++)
                {
                    if (plot.param[i] != 0)
                        count++;
                }

                if (count == 2)
                {
                    int mId = GetPlotParam(plot, Trigger_SubmitMission);
                    if (mId == missionId)
                    {
                        return GetPlotParam(plot, Finish_AcceptMission);
                    }
                }
            }
        }
		return 0;
	}

	public void CheckExitStoryMode()
	{
		// Only fades in and leaves story mode when the UI is currently in story mode.
		if(UIManager.Instance.UIMode == UIManager.UI_MODES.STORY)
		{
			AppUtils.FadeIn();
			UIManager.Instance.ExitStoryMode();
		}
	}

	public bool IsStoryPlaying()
	{
		// Playback is judged by the UI mode, not by the story player's state.
		return UIManager.Instance.UIMode == UIManager.UI_MODES.STORY;
	}

	public void ForceDestroy()
	{
		if(_storyPlayer != null)
		{
			_storyPlayer.ForceDestroy();
		}
	}
}
