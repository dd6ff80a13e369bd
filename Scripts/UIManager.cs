/*
 * Singleton that switches the scene's UI objects between world, battle and story presentation by
 * toggling cached GameObjects and notifying other managers. Setup must run first: it looks up the
 * anchors by name, and most methods here read those cached references without null checks. The
 * Enter/Exit pairs hide or restore the main UI, world layer and guide anchors, record UIMode, gate
 * popo display, and stop or restart the world through StopWorldTrigger/StartWorldTrigger, which
 * also drive the joystick. The remaining methods show or hide NPC marks, names and bubbles, player
 * name marks, the chat view and the auto-hang-up and boss buttons.
 */
using System;
using System.Collections.Generic;
using Object = System.Object;
using UnityEngine;

public partial class UIManager
{
    /// <summary>
    /// Created once when the type is first used; Instance hands back this same object.
    /// </summary>
    private static readonly UIManager instance = new UIManager();
    public enum UI_MODES
    {
        WORLD = 0,
        BATTLE = 1,
        STORY = 2
    };
    /// <summary>
    /// Written by the Enter/Exit methods to record the current presentation; nothing in this class
    /// branches on it.
    /// </summary>
    public UI_MODES UIMode;

    private GameObject _mainUIObject;
    /// <summary>
    /// Every mode switch activates the camera pivot and none of these methods deactivates it.
    /// </summary>
    private GameObject _camPrivot;
    private GameObject _worldLayer;
    private GameObject _virtualJoystick;
    private GameObject _joystickAnchor;
    private GameObject _StoryAnchor;
    private GameObject _GuideUIAnchor;
    private GameObject _GuideAnchor;
    private GameObject _bottomRightAnchor;
    private GameObject _GuidAssistantAnchor;
    private GameObject _topRightAutoHangUpAnchor;
    private Transform _playAutoHangUp;
    private GameObject _runButton;
    private GameObject _bossBtnSprite;
    private GameObject _StoryReplayButton;
    private GameObject _StoryUnderSprite;

    public static bool UILOCK = false;

    public static UIManager Instance
    {
        get { return instance; }
    }
    /// <summary>
    /// GameObject.Find skips inactive objects, so each anchor must be active when this runs; a
    /// missing StoryAnchor or TopRightAutoHangUpAnchor throws on the child lookups below.
    /// </summary>
    public void Setup()
    {
        _mainUIObject = GameObject.Find("MainUIObject");
        _camPrivot = GameObject.Find("CamPrivot");
        _worldLayer = GameObject.Find("WorldLayer");
        _joystickAnchor = GameObject.Find("JoystickAnchor");
        _virtualJoystick = GameObject.Find("VirtualJoystick");
        _StoryAnchor = GameObject.Find("StoryAnchor");
        // transform.Find searches only the direct children for a plain name, and .gameObject
        // throws if the child is absent.
        _StoryReplayButton = _StoryAnchor.transform.Find("StoryReplayButton").gameObject;
        _StoryUnderSprite = _StoryAnchor.transform.Find("UnderSprite").gameObject;
        _GuideUIAnchor = GameObject.Find("GuideUIAnchor");
        _GuideAnchor = GameObject.Find("GuideAnchor");
        _bottomRightAnchor = GameObject.Find("BottomRightAnchor");
        _topRightAutoHangUpAnchor = GameObject.Find("TopRightAutoHangUpAnchor");
        // Kept as a Transform because callers only move it; its null check gates both
        // anchor-position methods.
        _playAutoHangUp = _topRightAutoHangUpAnchor.transform.Find("PlayAutoHangUp");
        _runButton = GameObject.Find("runButton");
        _bossBtnSprite = GameObject.Find("BossBtnSprite");
        _GuidAssistantAnchor = GameObject.Find("GuidAssistantAnchor");
        // Deactivated only after GameObject.Find has located it, because that lookup would not see
        // it while inactive; ShowStoryExitButton turns it back on.
        _StoryAnchor.SetActive(false);
    }

    public void EnterBattleMode()
    {
        bool bShow = false;
        _mainUIObject.SetActive(bShow);
        _camPrivot.SetActive(true);
        _worldLayer.SetActive(bShow);
        _GuideUIAnchor.SetActive(bShow);
        _GuidAssistantAnchor.SetActive(bShow);
        // GuideAnchor is left as it was while WorldManager.GameStartPlotMode is set.
        if (!WorldManager.GameStartPlotMode)
        {
            _GuideAnchor.SetActive(bShow);
        }
        UIMode = UI_MODES.BATTLE;

        // Unlike story mode, battle keeps the chat entrance on and does not hide the bottom-right
        // chat view.
        ChatController.Instance.ShowChatEntrance = true;
        
        PopoTrigger.CanShowPopo = false;
        ProxyJournalModule.Close();
        StopWorldTrigger();
		WeatherController.Instance.IgnoreWeather(false);
    }
    /// <summary>
    /// needStartWorld lets callers restore the UI without restarting WorldManager or showing the
    /// joystick; ExitBattleMode(false) leaves the world stopped. GuideAnchor is re-shown here
    /// whether or not entering hid it.
    /// </summary>
    public void ExitBattleMode(bool needStartWorld = true)
    {
        bool bShow = true;
        _mainUIObject.SetActive(bShow);
        _camPrivot.SetActive(true);
        _worldLayer.SetActive(bShow);
        _GuideUIAnchor.SetActive(bShow);
        _GuideAnchor.SetActive(bShow);
        _GuidAssistantAnchor.SetActive(bShow);

        UIMode = UI_MODES.WORLD;
        GuideManager.Instance.CheckGuide();
        
        PopoTrigger.CanShowPopo = true;

        if (needStartWorld)
        {
            StartWorldTrigger();
        }
        ProxyOperatingActivitiesModule.OpenNotice();

        //重新加载当前场景的背景音乐
        WorldManager.Instance.LoadWorldSceneMusic();
        //战斗或者剧情结束，重新绘制新手指引气泡位置
        GuideManager.Instance.UpdateGuideIconPosition();
    }
    /// <summary>
    /// Unlike battle mode, GuideAnchor is always hidden and the bottom-right chat view is hidden
    /// too; StoryAnchor is not shown here, ShowStoryExitButton does that.
    /// </summary>
    public void EnterStoryMode()
    {
        bool bShow = false;
        _camPrivot.SetActive(true);
        _mainUIObject.SetActive(bShow);
        _worldLayer.SetActive(bShow);
        _GuideUIAnchor.SetActive(bShow);
        _GuideAnchor.SetActive(bShow);
        _GuidAssistantAnchor.SetActive(bShow);
        UIMode = UI_MODES.STORY;
        PopoTrigger.CanShowPopo = false;
        ProxyJournalModule.Close();
        HideChatView();
        StopWorldTrigger();
    }
    public void ExitStoryMode()
    {
        bool bShow = true;
        _camPrivot.SetActive(true);
        _mainUIObject.SetActive(bShow);
        _worldLayer.SetActive(bShow);
        _GuideUIAnchor.SetActive(bShow);
        _GuideAnchor.SetActive(bShow);
        _GuidAssistantAnchor.SetActive(bShow);
        // !bShow is false, so leaving story mode also hides the exit button without a separate
        // HideStoryExitButton call.
        _StoryAnchor.SetActive(!bShow);
        UIMode = UI_MODES.WORLD;
        GuideManager.Instance.CheckGuide();
        PopoTrigger.CanShowPopo = true;
        StartWorldTrigger();
        ProxyOperatingActivitiesModule.OpenNotice();

        //重新加载当前场景的背景音乐
        WorldManager.Instance.LoadWorldSceneMusic();
        
        //剧情结束，重新绘制新手指引气泡位置
        GuideManager.Instance.UpdateGuideIconPosition();

        // 如果第一次进入某个场景开始剧情，在剧情结束时会因为bShow为true显示出主界面
        // 如果直接显示主界面，则对话界面无法处理主界面，就无法管控当前场景聊天按钮状态
        // 这里检查一下GameStartPlotMode标志，如果为进入游戏剧情，那么由对话界面控制显示聊天界面么
        // 如果不是说明退出对话界面时显示的条件
        if (!WorldManager.GameStartPlotMode) {
            ShowChatView();
        }
    }
    /// <summary>
    /// The joystick appears only when auto hang-up is off; StopWorldTrigger hides it in every case.
    /// </summary>
    public void StartWorldTrigger()
    {
        WorldManager.Instance.Start();

        if (!PlayerModel.Instance.IsAutoHangUp()) {
            ShowJoystick();
        }
    }
    public void StopWorldTrigger()
    {
        WorldManager.Instance.Stop();
        HideJoystick();
    }
    /// <summary>
    /// Leaves the world layer and GuideAnchor as they are, unlike the mode switches; ShowMainUI
    /// reverses exactly these three objects.
    /// </summary>
    public void HideMainUI()
    {
        bool bShow = false;
        _mainUIObject.SetActive(bShow);
        _GuideUIAnchor.SetActive(bShow);
        _GuidAssistantAnchor.SetActive(bShow);
    }
    /// <summary>
    /// 重新排序左上方活动列表，活动状态改变后需要调用此函数
    /// </summary>
    public void ActivityGroupRepositio()
    {
        // Needs a PlayerInfoPaneController on the main UI object; without one GetComponent returns
        // null and this line throws.
        _mainUIObject.GetComponent<PlayerInfoPaneController>().ActivityGroup.Reposition();
    }
    public void ShowMainUI()
    {
        bool bShow = true;
        _mainUIObject.SetActive(bShow);
        _GuideUIAnchor.SetActive(bShow);
        _GuidAssistantAnchor.SetActive(bShow);
        // Same reposition as ActivityGroupRepositio, done after activation, followed by a guide
        // icon redraw.
        _mainUIObject.GetComponent<PlayerInfoPaneController>().ActivityGroup.Reposition();
        GuideManager.Instance.UpdateGuideIconPosition();
    }

    public void ShowGuidAssistant() {
        _GuidAssistantAnchor.SetActive(true);
    }
    public void HideGuideAssistant() {
        _GuidAssistantAnchor.SetActive(false);
    }
    public void ShowOrHideGuideAnchor(bool show)
    {
        _GuideAnchor.SetActive(show);
    }

    public void CloseOtherModule()
    {
        // Closes each listed module and the NPC dialogue in turn; a window that must close on the
        // same event has to be added to this list.
        ProxyChatPanelModule.Close();
        ProxyMapAndScenesModule.Close();
        ProxyJournalModule.Close();
        NPCDialogue.CloseDialogue();
        ProxyChallengeModule.Close();
        ProxyCopyModule.Close(); 
        WindowManager.CloseAllTheConfirmViewExceptTopLevel();
        ProxyTowerModule.CloseEntryView();
        ProxyTowerModule.CloseChallengeViewName();
        ProxyMainModule.Close();
        ProxyPayModule.Close();
        ProxyPayModule.CloseFirstPay();
        ProxyNewGuyModule.Close();
        ProxyCrossPvPModuel.Close(true);
    }

    public void ShowStoryExitButton(Boolean withReplay = false)
    {
        if (withReplay)
        {
            _StoryReplayButton.SetActive(true);
            // The under-sprite's X scale widens from 105 to 214 when the replay button is shown,
            // so it spans both buttons; height stays 30.
            _StoryUnderSprite.transform.localScale = new Vector3(214, 30, 1);
        }
        else
        {
            _StoryReplayButton.SetActive(false);
            _StoryUnderSprite.transform.localScale = new Vector3(105, 30, 1);
        }
        _StoryAnchor.SetActive(true);
    }

    public void HideStoryExitButton()
    {
        _StoryAnchor.SetActive(false);
    }

    public void ShowJoystick()
    {
        bool show = true;
        if (_joystickAnchor != null)
        {
            // Children are activated before the lookup because GetComponentInChildren by default
            // finds components only on active objects.
            NGUITools.SetActiveChildren(_joystickAnchor, show);
            
            WorldJoystick wj = _joystickAnchor.GetComponentInChildren<WorldJoystick>();
            // Input is enabled only when WorldJoystick.isControlByJoystick is set; a missing
            // anchor makes the whole method a no-op.
            if (wj != null && WorldJoystick.isControlByJoystick)
            {
                wj.EnableJoystick = show;
            }
        }
    }

    public void HideJoystick()
    {
        bool show = false;
        if (_joystickAnchor != null)
        {
            // The reverse order of ShowJoystick: the component is fetched and disabled while its
            // object is still active, then the children are deactivated, and here regardless of
            // isControlByJoystick.
            WorldJoystick wj = _joystickAnchor.GetComponentInChildren<WorldJoystick>();
            if (wj != null)
            {
                wj.EnableJoystick = show;
            }
            
            NGUITools.SetActiveChildren(_joystickAnchor, show);
        }
    }

    public GameObject GetVirtualJoystick()
    {
        return _virtualJoystick;
    }

    public void HideMissionMark()
    {
        // Null or destroyed marks in the dictionary are skipped rather than removed; the name and
        // bubble methods below follow the same pattern.
        foreach (GameObject goMissionMark in MissionManager.Instance.GetNpcMissionMark().Values)
        {
            if (goMissionMark != null)
            {
                goMissionMark.SetActive(false);
            }
        }
    }

    public void ShowMissionMark()
    {
        foreach (GameObject goMissionMark in MissionManager.Instance.GetNpcMissionMark().Values)
        {
            if (goMissionMark != null)
            {
                goMissionMark.SetActive(true);
            }
        }
    }

    public void HideNpcName()
    {
        foreach (GameObject go in MissionManager.Instance.GetNpcNameLblList())
        {
            if (go != null)
            {
                go.SetActive(false);
            }
        }
    }

    public void ShowNpcName()
    {
        foreach (GameObject go in MissionManager.Instance.GetNpcNameLblList())
        {
            if (go != null)
            {
                go.SetActive(true);
            }
        }
    }

    public void ShowChatView()
    {
        _bottomRightAnchor.SetActive(true);
    }

    public void HideChatView()
    {
        _bottomRightAnchor.SetActive(false);
    }

    public void ShowOrHideWorldLayer(bool active) {
        _worldLayer.SetActive(active);
    }

    public GameObject GetMainUIObj()
    {
        return _mainUIObject;
    }

    public GameObject GetGuidAssistantAnchor() {
        return _GuidAssistantAnchor;
    }

    public GameObject GetGuideUIAnchor() {
        return _GuideUIAnchor;
    }

    public void HideNpcDialogueBubble()
    {
        foreach (GameObject go in MissionManager.Instance.GetNpcDialogueBubbleDic().Values)
        {
            
            if (go != null)
            {
                go.SetActive(false);
            }
        }
    }

    public void ShowNpcDialogueBubble()
    {
        foreach (GameObject go in MissionManager.Instance.GetNpcDialogueBubbleDic().Values)
        {

            if (go != null)
            {
                go.SetActive(true);
            }
        }
    }

    public void HidePlayerNameMarksList()
    {
        List<GameObject> goList = PlayerModel.Instance.GetPlayerNamesMarkList();
        // The count is read once before the loop, and null or destroyed entries are skipped.
        for(int i =0, cnt = goList.Count; i < cnt; i++)
        {
            if (goList[i] != null)
            {
                goList[i].SetActive(false);
            }
        }
    }

    public void HideChatPanelEntrance()
    {
        Debug.Log("=====HideChatPanelEntrance=====");
        ChatController.Instance.ShowChatEntrance = false;
    }

    public void ShowChatPanelEntrance()
    {
        Debug.Log("=====ShowChatPanelEntrance=====");
        ChatController.Instance.ShowChatEntrance = true;
    }

    public void ShowPlayerNameMarksList()
    {
        List<GameObject> goList = PlayerModel.Instance.GetPlayerNamesMarkList();
        for(int i =0, count = goList.Count; i < count; i++)
        {
            if (goList[i] != null)
            {
                goList[i].SetActive(true);
                // Tables are gathered after SetActive(true) so the now-active children are
                // included; setting repositionNow asks each UITable to lay out its rows again.
                UITable[] tableList = goList[i].GetComponentsInChildren<UITable>();
                if (tableList.Length > 0)
                {
                    foreach (UITable table in tableList)
                    {
                        table.repositionNow = true;
                    }
                }
            }
        }
    }

    public void ShowOrHideAutoHangUpAnchor(bool _show)
    {
        if (_topRightAutoHangUpAnchor != null)
        {
            _topRightAutoHangUpAnchor.SetActive(_show);
        }
    }

    public void UpdateAutoHangUpFunctionPermission()
    {
        // Run button visibility follows FunctionPermissionConst.autoHangUp(false), which
        // ChangeAutoHangUpAnchorPosition also repeats.
        if (FunctionPermissionConst.autoHangUp(false))
        {
            _runButton.SetActive(true);
        }
        else
        {
            _runButton.SetActive(false);
        }
    }

    /// <summary>
    /// Nothing is changed when _playAutoHangUp was not found in Setup. Only the x coordinate is set
    /// on the run and boss buttons; y and z are kept.
    /// </summary>
    public void ChangeAutoHangUpAnchorPosition(bool _reset) {
        if (_playAutoHangUp != null) {
            if (FunctionPermissionConst.autoHangUp(false)) {
                _runButton.SetActive(true);
            }
            else {
                _runButton.SetActive(false);
            }
            // Reset layout: hang-up control at its origin, run button at x -296, boss button
            // hidden with its circle off.
            if (_reset) {
                _playAutoHangUp.localPosition = Vector3.zero;
                _bossBtnSprite.SetActive(false);
                _bossBtnSprite.GetComponent<MainUIBtnSprite>().SetCircleActive(false);
                _runButton.transform.localPosition =
                    new Vector3(-296, _runButton.transform.localPosition.y,
                        _runButton.transform.localPosition.z);
            }
            else {
                // Shifted layout: run button at x -235 and hang-up control at x 67, leaving room
                // for the boss button at x -335.
                _runButton.transform.localPosition =
                    new Vector3(-235, _runButton.transform.localPosition.y,
                        _runButton.transform.localPosition.z);

                _playAutoHangUp.localPosition =
                    new Vector3(67, 0, 0);
                // The boss button sits at x -335 in both branches; BossModel.Instance.isInActivity
                // only decides whether it and its circle are shown.
                if (BossModel.Instance.isInActivity) {
                    _bossBtnSprite.SetActive(true);
                    _bossBtnSprite.GetComponent<MainUIBtnSprite>().SetCircleActive(true);
                    _bossBtnSprite.transform.localPosition =
                        new Vector3(-335, _bossBtnSprite.transform.localPosition.y,
                            _bossBtnSprite.transform.localPosition.z);
                }
                else {
                    _bossBtnSprite.transform.localPosition =
                        new Vector3(-335, _bossBtnSprite.transform.localPosition.y,
                            _bossBtnSprite.transform.localPosition.z);
                    _bossBtnSprite.SetActive(false);
                    _bossBtnSprite.GetComponent<MainUIBtnSprite>().SetCircleActive(false);

                }
            }
        }
    }

    /// <summary>
    /// Maze layout hides the run button unconditionally, leaves the hang-up control where it is,
    /// and places the boss button at x -200 instead of -335, shown only while the boss activity
    /// runs.
    /// </summary>
    public void ChangeMazeAnchorPosition() {
        if (_playAutoHangUp != null) {
            _runButton.SetActive(false);
            if (BossModel.Instance.isInActivity) {
                _bossBtnSprite.SetActive(true);
                _bossBtnSprite.GetComponent<MainUIBtnSprite>().SetCircleActive(true);
                _bossBtnSprite.transform.localPosition =
                    new Vector3(-200, _bossBtnSprite.transform.localPosition.y,
                        _bossBtnSprite.transform.localPosition.z);
            }
            else {
                _bossBtnSprite.transform.localPosition =
                    new Vector3(-200, _bossBtnSprite.transform.localPosition.y,
                        _bossBtnSprite.transform.localPosition.z);
                _bossBtnSprite.SetActive(false);
                _bossBtnSprite.GetComponent<MainUIBtnSprite>().SetCircleActive(false);

            }
        }
    }
}
