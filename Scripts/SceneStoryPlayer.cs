/*
 * Runs a timed scene story, or plot, from a SceneStoryInfo. Play locks the UI, saves the world
 * camera and fades in. A one-second MonoTimer then advances a second counter, and each instruction
 * whose startTime equals that counter is played. Instruction players call back into AddNpc,
 * AddEffect, PlayNpcDialogue and PlayTips. Dialogues and tips pause the timer until the player
 * closes them. When totalTime is reached, Stop fades out, clears the NPCs and effects, restores
 * the camera and UI, and calls the finish callback with the plot id.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.data;

public class SceneStoryPlayer
{
	public delegate void FinishCallBack(int plotId);

	private FinishCallBack _finishFunc;

    private List<StoryNPCInstance> _previewNpcList;

    /// <summary>
    /// Seconds elapsed in the plot. It starts at -1 so the first timer tick runs the instructions
    /// with startTime 0.
    /// </summary>
    private int _currentTime = -1;

    /// <summary>
    /// Camera settings saved when the story starts and put back by LoadWorldCamera afterwards.
    /// </summary>
    private CameraConfigInfo _origCameraConfigInfo;

    private MonoTimer _timer;
	
	/// <summary>
	/// Guards Play against starting a second story, and lets PreviewStop run its teardown only
	/// once.
	/// </summary>
	private bool _isPlaying;
	
	private SceneStoryInfo _sceneStoryInfo;

	private Plot _plot;

	/// <summary>
	/// When true, the exit fade leaves story mode and the black screen up so the next plot can
	/// follow straight on.
	/// </summary>
	private bool _hasNextPlot;

	private bool _replayMode;

	/// <summary>
	/// Effects still alive. Each effect removes itself through RemoveEffectCallBack when it is
	/// destroyed.
	/// </summary>
	private List<EffectTime> _effectTimeList = new List<EffectTime>();

	public SceneStoryPlayer()
	{
        MonoTimer timer = TimerManager.GetTimer("SceneStoryPlayer");
        SetupTime(timer);
		_previewNpcList = new List<StoryNPCInstance>();
	}

	public void SetupTime(MonoTimer timer)
	{
		_timer = timer;
        // The timer calls StoryInstHandler once every second while it plays.
        _timer.Setup(1f, StoryInstHandler);
	}

	/// <summary>
	/// Returns false and changes nothing if there is no timer, a story is already playing, info is
	/// null, the UI is locked or a random tollgate is waiting. On a locked UI it still re-enables
	/// NPC triggers. On success it stops the hero, hides the guide and joystick, and fades into the
	/// plot.
	/// </summary>
	public bool Play(SceneStoryInfo info, bool hasNextPlot, bool replayMode, FinishCallBack finishFunc = null)
	{
        if (_timer == null)
        {
            GameDebuger.Log(" the timer is null !!! ", true);
            return false;
        }

        if (_isPlaying)
        {
            GameDebuger.Log(" the storyplayer is playing !!! ", true);
            return false;
        }

        if (info == null)
        {
            GameDebuger.Log(" the SceneStoryInfo is null !!! ", true);
            return false;
        }

        if (UIManager.UILOCK)
        {
            GameDebuger.Log(" UIManager.UILOCK == true", true);

            NpcView.EnableTrigger = true;
            return false;
        }

        if (RandomTollgateTrigger.Waiting)
        {
            GameDebuger.Log(" RandomTollgateTrigger.Waiting == true", true);
            return false;
        }

        // These are reset only by OnFinishExitFadeEffect, so NPC triggers stay off and the UI
        // stays locked until the exit fade ends.
        NpcView.EnableTrigger = false;
        UIManager.UILOCK = true;

        UIManager.Instance.CloseOtherModule();

        MissionGuidePathFinder.Instance.ClearNpcPath();

        GameObject heroObj = WorldManager.Instance.GetHeroView();
        if (heroObj != null)
        {
            heroObj.GetComponent<PlayerView>().StopAndIdle();
        }

        GuideManager.Instance.HideGuide();
        UIManager.Instance.HideJoystick();

        _isPlaying = true;
        _sceneStoryInfo = info;
		_hasNextPlot = hasNextPlot;
		_replayMode = replayMode;
        _currentTime = -1;
        _plot = DataCache.getDtoByCls<Plot>(info.id);
		_finishFunc = finishFunc;
        _previewNpcList.Clear();

        SaveWorldCamera();

        UIManager.Instance.UIMode = UIManager.UI_MODES.STORY;
        GameDebuger.Log("SceneStoryPlayer PlayPlotId=" + info.id, true);
        // One fixed plot id skips the fade-out. Other plots fade out only if the screen is not
        // already fully black. Either way OnFinishEnterFadeEffect starts playback.
        if (info.id == 1601015)
        {
            OnFinishEnterFadeEffect();
        }
        else if (NGUIFadeInOut.IsNotAllBlack())
        {
            AppUtils.FadeOut(OnFinishEnterFadeEffect, string.Empty, 0.6f);
        }
        else
        {
            OnFinishEnterFadeEffect();
        }
        return true;
	}

    /// <summary>
    /// 预加载模型
    /// </summary>
    private void PreloadAssets()
    {
        if (_sceneStoryInfo.insts == null)
        {
            return;
        }

        List<string> allModelAssetNameList = new List<string>();

        for (int index = 0; index < _sceneStoryInfo.insts.Count; index++)
        {
            BaseStoryInst inst = _sceneStoryInfo.insts[index];

            if (inst is NpcAppearInst)
            {
                int npcId = (inst as NpcAppearInst).npcId;
                string path = string.Empty;

                if (npcId == 1)
                {
                    path = Utility.GetCharacterPrefabPath((PlayerModel.Instance.GetPlayer().gender == 1) ? "boy" : "girl");
                }
                else
                {
                    Npc npcVO = DataCache.getDtoByCls<Npc>(npcId);
                    if (npcVO != null)
                    {
                        if (npcVO.type == 6)
                        {
                            path = Utility.GetCharacterPrefabPath("Teleport");
                        }
                        else
                        {
                            path = Utility.GetCharacterPrefabPath(npcVO.style);
                        }
                    }
                }

                if (!allModelAssetNameList.Contains(path))
                {
                    allModelAssetNameList.Add(path);
                }
            }
        }
    }
	
	/// <summary>
	/// Fades the screen back in, enters story mode, applies the plot's weather override and sets up
	/// effects on the story layer. It then starts the timeline and shows the movie overlay if
	/// movieMode is set.
	/// </summary>
	private void OnFinishEnterFadeEffect()
	{
		GameDebuger.Log("SceneStoryPlayer OnFinishEnterFadeEffect" , true);
        AppUtils.FadeIn(null, 0.6f);
        UIManager.Instance.EnterStoryMode();
        WeatherController.Instance.IgnoreWeather(_sceneStoryInfo.isOverPassWeather);

        // Outside release builds every plot can be skipped, so the exit button always appears
        // there.
        if (!Version.Release)
        {
            _plot.ignoreable = true;
        }

        if (_plot.ignoreable)
        {
            UIManager.Instance.ShowStoryExitButton(_replayMode);
        }

        EffectManager.Instance.Setup(LayerManager.Instance.getStoryLayer());

        _timer.Play();

        if (_sceneStoryInfo.movieMode)
            MovieModeScreen.Show();
	}
	
	/// <summary>
	/// Brings the follow camera up to date before disabling it, so the saved camInfo matches what
	/// was on screen.
	/// </summary>
	private void SaveWorldCamera()
	{
		CameraMove camMove = LayerManager.Instance.getCamPrivot().GetComponent<CameraMove>();
        camMove.UpdateNow();
		camMove.enabled = false;
		_origCameraConfigInfo = LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().camInfo;
	}
	
	/// <summary>
	/// NPCs whose model has not loaded yet are dropped from the list without Dispose.
	/// </summary>
	private void ClearNpcList()
	{
		foreach (StoryNPCInstance npc in _previewNpcList)
		{
            if (npc.npcObj != null)
            {
                npc.Dispose();
            }
		}
		_previewNpcList.Clear();
	}

	private void ClearEffect()
	{
		for (int i = 0; i < _effectTimeList.Count; i++)
		{
			EffectTime obj = _effectTimeList[i];
			if (obj != null)
			{
				obj.DestroyObject();
			}
		}
		_effectTimeList.Clear();
	}
	
	/// <summary>
	/// PreviewStop stops the timer and clears _sceneStoryInfo first, so no instruction fires during
	/// the exit fade. _plot is kept for OnFinishExitFadeEffect.
	/// </summary>
	public void Stop()
	{
        StoryNPCDialogue.DestroyIt();
        CameraShake.Instance.Stop();
        AudioManager.Instance.StopAllLoopSound();
        PreviewStop();

        // One fixed plot id gets a 2-second fade-out that shows a localized caption. All others
        // use a plain 0.6-second fade-out.
        if (_plot.id == 1601012)
        {
            AppUtils.FadeOut(OnFinishExitFadeEffect, I18nMessagesManager.gettext("公元前·一零四四年 秋分\n【三个月后】"), 2f);
        }
        else
        {
            AppUtils.FadeOut(OnFinishExitFadeEffect, string.Empty, 0.6f);
        }
	}

    /// <summary>
    /// Restarts the timeline from second 0. It skips the entry fade and camera save, and _isPlaying
    /// stays true.
    /// </summary>
    public void Replay()
    {
        StoryNPCDialogue.DestroyIt();
        StoryBlackScreen.DestroyIt();
        CameraShake.Instance.Stop();
        AudioManager.Instance.StopAllLoopSound();

        ClearNpcList();
        ClearEffect();
        _currentTime = -1;
        _timer.Play();
    }

	private void LoadWorldCamera()
	{
        LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().setCamera(LayerManager.Instance.getWorldCameraObj(), _origCameraConfigInfo, null, true);
	}
	
	private void PreviewStop()
	{
		if (!_isPlaying)
		{
			return;
		}
		
		_isPlaying = false;
		_timer.Stop();
        _sceneStoryInfo = null;
	}
	
	/// <summary>
	/// Runs each timer tick. If totalTime is 20, ticks 0 to 20 fire their instructions, and tick 20
	/// also calls Stop.
	/// </summary>
	private void StoryInstHandler()
	{
		_currentTime++;
		if (_sceneStoryInfo == null)
		{
			return;
		}
		
		List<BaseStoryInst> insts = _sceneStoryInfo.insts;
        for (int i = 0, endPos = insts.Count; i < endPos; i++)
		{
            BaseStoryInst inst = insts[i];
            if (inst.startTime == _currentTime)
			{
				// A black screen starting in the last three seconds is trimmed to end with the
				// plot. For example, with totalTime 20 and a start at 18, stayTime becomes 2.
				if (inst is BlackScreenInst && _currentTime >= _sceneStoryInfo.totalTime - 3)
				{
					(inst as BlackScreenInst).stayTime = _sceneStoryInfo.totalTime - _currentTime;
				}
				PlayInst(inst);
			}
		}

        if (_currentTime >= _sceneStoryInfo.totalTime)
		{
			Stop();
		}
	}

	/// <summary>
	/// Runs when the exit fade finishes. It unlocks the UI, removes the story layer's children,
	/// restores the camera and then calls the finish callback with the plot id.
	/// </summary>
	private void OnFinishExitFadeEffect()
	{
		UIManager.UILOCK = false;
		NpcView.EnableTrigger = true;
		ClearNpcList();
		ClearEffect();
		Utility.removeGameObjectChildren(LayerManager.Instance.getStoryLayer());
		LoadWorldCamera();
		MovieModeScreen.DestroyIt();
        UIManager.Instance.HideStoryExitButton();

        // Story mode is left, and the screen faded in, only when no plot follows and the plot is
        // not one fixed id.
        if (_plot.id != 1601014)
		{
            if (!_hasNextPlot)
            {
                AppUtils.FadeIn(null, 0.6f);
                UIManager.Instance.ExitStoryMode();
                StoryBlackScreen.DestroyIt();
            }
		}

		if (_finishFunc != null)
		{
            _finishFunc(_plot.id);
		}
	}
	
	/// <summary>
	/// Instructions for which the factory returns no player are skipped without error.
	/// </summary>
	private void PlayInst(BaseStoryInst inst)
	{
		BaseInstPlayer instPlayer = InstPlayerFactory.CreateInstPlayer(inst);
		if (instPlayer != null)
		{
			instPlayer.SetStoryPlayer(this,inst);
			instPlayer.Play();
		}
	}
	
	/// <summary>
	/// The NPC is listed before its model loads, so GetNpc and RemoveNpc can find it straight away.
	/// npcObj stays null until the load callback runs.
	/// </summary>
	public void AddNpc(NpcAppearInst inst)
	{
        if (inst == null)
        {
            return;
        }

        StoryNPCInstance npc = null;
		npc = new StoryNPCInstance(inst.npcId, inst.npcExtendID, string.Empty);
        _previewNpcList.Add(npc);
		// An animation queued through PreDoAction before the load finished wins over the
		// instruction's default animation.
		npc.Load(inst, () =>
            {
                if (!string.IsNullOrEmpty(npc.preloadAniamtion))
                {
                    npc.DoAction(npc.preloadAniamtion);
                }
                else
                {
                    npc.DoAction(inst.defaultAnimatioin);
                }
                npc.npcObj.transform.parent = LayerManager.Instance.getStoryLayer().transform;
                npc.npcObj.transform.localScale = new Vector3(inst.scale, inst.scale, inst.scale);
            }
        );
	}

    public StoryNPCInstance GetNpc(int npcId, int extendId)
    {
        foreach (StoryNPCInstance npc in _previewNpcList)
        {
            if (npc.id == npcId && npc.extendId == extendId)
                return npc;
        }

        return null;
    }
	
	/// <summary>
	/// Removes and disposes only the first NPC that matches both ids.
	/// </summary>
	public void RemoveNpc(int npcId, int extendId)
	{
		int length = _previewNpcList.Count;
		for (int i = 0; i < length; i++)
		{
			StoryNPCInstance npc = _previewNpcList[i];
            if (npc.id == npcId && npc.extendId == extendId)
			{
				npc.Dispose();
				_previewNpcList.RemoveAt(i);
				return;
			}
		}
	}

	public void AddEffect(EffectTime effectTime)
	{
		if (effectTime != null)
		{
			effectTime.SetEffectDestoryWithSelf(RemoveEffectCallBack);
			_effectTimeList.Add(effectTime);
		}
	}

	private void RemoveEffectCallBack(EffectTime effectTime)
	{
		_effectTimeList.Remove(effectTime);
	}

	/// <summary>
	/// A time of 0 means the dialogue waits for the player, so the timeline is paused until
	/// OnDialogueEnd resumes it.
	/// </summary>
	public void PlayNpcDialogue(NpcDialogueInst inst)
	{
		if (inst.time == 0f)
		{
			StopTime();
		}
        // The dialogue is told whether no other dialogue starts in the next second.
        bool hasNext = CheckNextHasDialogue();
        StoryNPCDialogue.ShowDialogue(inst, OnDialogueEnd, !hasNext, _sceneStoryInfo.movieMode);
	}

    private bool CheckNextHasDialogue()
    {
        List<BaseStoryInst> insts = _sceneStoryInfo.insts;
        for (int i = 0, endPos = insts.Count; i < endPos; i++)
        {
            BaseStoryInst inst = insts[i];
            if (inst.startTime == _currentTime + 1 && inst is NpcDialogueInst)
            {
                return true;
            }
        }
        return false;
    }

	public void OnDialogueEnd()
	{
		PlayTime();
	}

	public void PlayTips(TipsInst inst)
	{
		StopTime();
		StoryTipWindow.ShowTip(inst, OnDialogueEnd);
	}
	
	/// <summary>
	/// Also pauses any black screen, so its fade stages keep time with the paused timeline.
	/// </summary>
	private void StopTime()
	{
		if (!_timer.isPlaying)
		{
			return;
		}
		_timer.Stop();
        if (StoryBlackScreen.blackScreen != null)
            StoryBlackScreen.blackScreen.Pause();
	}
	
	private void PlayTime()
	{
		if (_timer.isPlaying)
		{
			return;
		}
		_timer.Play();
        if (StoryBlackScreen.blackScreen != null)
            StoryBlackScreen.blackScreen.Play();
	}

	/// <summary>
	/// Line endings are normalised to "\n" before the lookup so the translation key matches. Every
	/// "$" in the translated text is then replaced with the player's nickname.
	/// </summary>
	public static string HandlerTalkMsg(string msg)
	{
        if (string.IsNullOrEmpty(msg))
            return string.Empty;

        msg = msg.Replace("\r\n", "\n") ;

        msg = I18nMessagesManager.gettext(msg);

		return msg.Replace("$", PlayerModel.Instance.GetPlayer().nickname);
	}

    /// <summary>
    /// Tears the story down at once. It skips the exit fade, the camera restore and the finish
    /// callback.
    /// </summary>
    public void ForceDestroy()
    {
        StoryNPCDialogue.DestroyIt();
        StoryBlackScreen.DestroyIt();
        CameraShake.Instance.Stop();
        AudioManager.Instance.StopAllLoopSound();
        PreviewStop();
        ClearNpcList();
        ClearEffect();
        Utility.removeGameObjectChildren(LayerManager.Instance.getStoryLayer());
        MovieModeScreen.DestroyIt();
        UIManager.Instance.HideStoryExitButton();
    }
}
