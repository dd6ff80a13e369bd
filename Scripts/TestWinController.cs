/*
 * Builds an in-game GM and debug panel on a NGUI object. Start fills a popup list with command
 * templates and adds one button per tool; each button calls a handler on this object by method
 * name. A chosen template lands in uiInput, and OnClickSubmitBtn either handles it locally or
 * sends it to the server through GmService, with the tip and follow-up picked by the success
 * callback. Most tool handlers close the test module first and then open a view, flip a global
 * flag, or log data. TestData checks cross-references between cached config tables and logs ids
 * that do not resolve.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.services;

public class TestWinController : MonoBehaviour
{
    /// <summary>
    /// Holds the command text that OnClickSubmitBtn, AddPetExp and the success callbacks read, so
    /// its content at response time decides what those callbacks parse.
    /// </summary>
    public UIInput uiInput;
    public UIPanel btnPane;
    public UIPopupList popupList;
    public UIInput storyIdInput;
    public UIInput battleIdInput;

    /// <summary>
    /// Remembered pet id for an add-exp template, set by OpenPetUpdate and cleared by onCloseBtn.
    /// </summary>
    private string _petId;
    private string _petIntimateId;
    /// <summary>
    /// Not read or written by any method here.
    /// </summary>
    private int index = 0;

    void Start()
    {
        // Each template is plain text with placeholder words. The user replaces them before
        // submitting; only the command name is matched later.
        AddGMCommand("#add_pet id count");
        AddGMCommand("#add_gold count");
        AddGMCommand("#add_silver count");
        AddGMCommand("#add_copper count");
        AddGMCommand("#add_point count");
        AddGMCommand("#add_item id count");
        AddGMCommand("#add_player_exp exp");
        AddGMCommand("#add_pet_exp playerPetId exp");
        AddGMCommand("#accept_mission missionId");
        AddGMCommand("#pve_battle npc_monsterId");
        AddGMCommand("#goto_scene sceneId");
        AddGMCommand("#scene_weather id");
        AddGMCommand("#system_channel content");
        AddGMCommand("#deposit orderId count");
        AddGMCommand("#new_guy");
        AddGMCommand("#add_guild_assets amount");
        AddGMCommand("#add_guild_cont amount");
        // Default story id so OnClickStoryBtn has a number to parse before anything is typed.
        storyIdInput.text = "1101011";

        // The second argument must match a method name on this class exactly, because
        // UIButtonMessage looks the handler up by that string.
        addButton("battleConfig", "onBattleConfig");
        addButton("battleReady", "onBattleReady");
        addButton("AuthcodeModule", "onAuthcodeModule");
        addButton("windowView", "onWindowView");
        addButton("HandBookView", "OnHandBookView");
        addButton("Shop", "onMsgWinView");
        addButton("Guild", "OnChallenge");
        addButton("petMix", "OnPetMix");
        addButton("OpenDebugMode", "OnOpenDebugMode");
        addButton("playerTower", "OpenTowerView");
        // The label reflects the mode at the time Start runs and is not updated when the handler
        // flips the flag.
        addButton(AppManager.TestMode ? "CloseTestMode" : "OpenTestMode", "OpenTestMode");
        addButton(AppManager.SkillConfigMode ? "CloseSkillMode" : "OpenSkillMode", "OpenSkillConfigMode");
        addButton("CloseFogSetting", "CloseFogSetting");
        addButton("ShowDataVersion", "ShowDataVersion");
        addButton("GetHeroPosition", "GetHeroPosition");
        addButton("ShowTreasureArrow", "ShowTreasureArrow");
        addButton("OpenFunTestMode", "OpenFunTestMode");
        addButton("OpenAllPets", "OpenAllPetIsMet");
        addButton("TestData", "TestData");
        addButton("SpeedUp", "SpeedUp");
        addButton("SignupCross", "SignupCross");

        // Lets UITable re-arrange all buttons added above as children of this object.
        this.gameObject.GetComponent<UITable>().Reposition();

        // If OpenPetUpdate or OpenPetIntimate ran before Start, this writes their template again.
        // When both ids are set, the intimate template wins because it is written last.
        if (_petId != null)
            uiInput.text = "#add_pet_exp " + _petId + " exp";
        if (_petIntimateId != null)
            uiInput.text = "#add_pet_intimate " + _petIntimateId + " exp";
    }

    /// <summary>
    /// Adds a template to the popup list; OnSelectionChange copies a chosen entry into uiInput.
    /// </summary>
    void AddGMCommand(String command)
    {
        popupList.items.Add(command);
    }

    void Update()
    {
    }




    /// <summary>
    /// Creates a button from the pooled prefab under parent, labels it and stacks it downward by
    /// child count.
    /// </summary>
    public GameObject AddButton(GameObject parent, string label, string goName = "Button")
    {

        GameObject go = NGUITools.AddChild(parent, ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/BaseUI/Button") as GameObject);
        go.name = goName;

        go.GetComponentInChildren<UILabel>().text = label;

        // The new child is already counted, so the third button gets childCount 3 and y =
        // -(3-1)*25 = -50.
        go.transform.localPosition = new Vector3(0.5f, -1 * (parent.transform.GetChildCount() - 1) * 25, 0f);
        return go;


    }

    /// <summary>
    /// Wires a new button to call handlerName on this object when clicked.
    /// </summary>
    private void addButton(string btnName, string handlerName)
    {
        GameObject btnObj1 = AddButton(gameObject, btnName, "Button");
        UIButtonMessage btnMessage1 = btnObj1.GetComponent<UIButtonMessage>();
        btnMessage1.target = gameObject;
        btnMessage1.functionName = handlerName;
    }

    void OnSelectionChange(string val)
    {
        uiInput.text = val;
    }

    void OnClickSubmitBtn()
    {
        // Matching below uses IndexOf, so a command name found anywhere in the text selects the
        // branch.
        string text = uiInput.text;
        GameDebuger.Log("GmService " + text);
        // 宠物相关
        if (text.IndexOf("#add_pet_exp") != -1)
        {
            // Routed separately only so that success updates the local pet cage model as well.
            AddPetExp();
            return;
        }
        else if (text.IndexOf("scene_daynight") != -1)     // 更换场景的白天人黑夜
        {
            // Handled on the client alone; no server request is sent for this command.
            ChangeDayNight();
            return;
        }
        // Any other text is sent as-is, and the server decides whether it is a valid command.
        GeneralRequest request = GmService.execute(text);
        ServiceRequestAction.requestServer(request, "Gm Cmd", OnCmdSuccess, OnCmdError);
    }

    private void AddPetExp()
    {
        // Sends the same request as the generic path, but success goes to OnPetAddExpSuccess.
        GeneralRequest request = GmService.execute(uiInput.text);
        ServiceRequestAction.requestServer(request, "Gm Cmd", OnPetAddExpSuccess, OnCmdError);
    }

    void OnCmdSuccess(GeneralResponse e)
    {
        TipManager.AddGreenTip("Gm Cmd Success");
        // Reads the input again at response time, so it checks whatever the input holds when the
        // reply arrives.
        var text = uiInput.text;
        if (text.IndexOf("#pve_battle") != -1)
        {
            // A battle command closes the panel, as OnBattleCmdSuccess does.
            ProxyTestModule.Close();
        }
    }


    void OnCmdError(ErrorResponse e)
    {
        TipManager.AddRedTip("Gm Cmd Error:" + e.message);
    }


    /// <summary>
    /// 改变日夜关系
    /// </summary>
    void ChangeDayNight()
    {
        // Expects "#scene_daynight N". For "#scene_daynight 2", args is ["#scene_daynight", "2"]
        // and index 2 is applied.
        string text = uiInput.text;

        string[] args = text.Split(' ');

        // Any other number of space-separated parts is ignored. A non-numeric second part makes
        // int.Parse throw.
        if (args.Length == 2)
        {
            PlayerModel.Instance.UpdateDayNightIndex(int.Parse(args[1]));
        }
    }

    void OnPetAddExpSuccess(GeneralResponse e)
    {
        // Re-parses the input instead of the request. For "#add_pet_exp 123 50", petId is "123"
        // and exp is 50. If the placeholder word "exp" is still there, int.Parse throws.
        string text = uiInput.text;
        String[] args = text.Split(' ');
        var petId = args[1];
        var exp = int.Parse(args[2]);
        TipManager.AddGreenTip("PetExp:" + petId + " " + exp);
        // Mirrors the server-side change in the local model so the UI shows the new experience.
        PetCageModel.Instance.AddPetExp(petId, exp);
    }

    void OnClickStoryBtn()
    {
        // Throws if the input is not an integer, before any path is built.
        int storyId = int.Parse(storyIdInput.text);
        string path = "ConfigFiles/Story/" + storyId.ToString() + ".story";
        // Checks that the story file exists before loading it; only a story that loads to a
        // non-null SceneStoryInfo is replayed.
        if (Utility.IsFileExit(path, "prefab"))
        {
            SceneStoryInfo storyInfo = GameStoryUtility.LoadGameStory(path, typeof(SceneStoryInfo)) as SceneStoryInfo;
            if (storyInfo != null)
            {
                SceneStoryManager.Instance.ReplayStory(storyId);
            }
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("没有此剧情数据"));
        }
        // The panel closes whether or not the story was found.
        ProxyTestModule.Close();
    }

    private void onBattleGameVideo(GeneralResponse response)
    {
        // A direct cast, so a response that is not a GameVideo throws InvalidCastException.
        GameVideo gameVideo = (GameVideo)response;
        BattleManager.Instance.PlayBattle(gameVideo, false);
    }

    void OnClickBattleBtn()
    {
        // Parsed first, so a non-numeric id throws before any request is sent.
        int battleId = int.Parse(battleIdInput.text);
        // Builds the same command as the "#pve_battle" template, with the id taken from its own
        // input.
        GeneralRequest request = GmService.execute("#pve_battle " + battleId);
        ServiceRequestAction.requestServer(request, "Gm Cmd", OnBattleCmdSuccess, OnCmdError);
    }

    void OnBattleCmdSuccess(GeneralResponse e)
    {
        TipManager.AddGreenTip("Gm Cmd Success");
        ProxyTestModule.Close();
    }


    void onCloseBtn()
    {
        // Clears both remembered ids so a later template is not prefilled from them.
        _petId = null;
        _petIntimateId = null;
        ProxyTestModule.Close();
    }

    public void setInitLabel(string info)
    {
    }

    /// <summary>
    /// Remembers the pet and writes the add-exp template with "exp" left for the user to replace.
    /// </summary>
    public void OpenPetUpdate(string petId)
    {
        _petId = petId;
        uiInput.text = "#add_pet_exp " + petId + " exp";
    }


    public void OpenPetIntimate(string petId)
    {
        _petIntimateId = petId;
        // The template ends in "count" here, while the one Start writes for the same field ends in
        // "exp".
        uiInput.text = "#add_pet_intimate " + petId + " count";
    }

    private void onBattleConfig()
    {
        ProxyTestModule.Close();
        ProxyBattleConfigTool.Open();
    }

    private void onBattleReady()
    {
        ProxyTestModule.Close();
        ProxyBattleReady.Open();
    }

    private void onAuthcodeModule()
    {
        ProxyTestModule.Close();
        // The {N} and {V} placeholders are filled in afterwards with plain string replacement.
        string text = I18nMessagesManager.gettext("游戏名字:{N},模块名字:{V},只能有1个模块名字");
        text = text.Replace("{N}", GameInfo.GameName);
        text = text.Replace("{V}", I18nMessagesManager.gettext("模块"));
        Debug.Log(text);
    }

    private void onWindowView()
    {
        ProxyTestModule.Close();
        // Both handlers only log; the confirm window's result is not used further.
        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("点击各种按钮关闭窗口"), "ok", () =>
        {
            GameDebuger.Log("OK Handle");
        }, "canal", () =>
        {
            GameDebuger.Log("Canal Handle");
        }, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false, null);
    }
    private void onMsgWinView()
    {
        ProxyTestModule.Close();
        ProxyShopModule.Open(100011, -10);

    }

    private void OnHandBookView()
    {
        ProxyTestModule.Close();
        ProxyHandBookModule.Open();
    }

    private void OnChallenge()
    {
        ProxyQuestionModule.ShowGreenTips("1111111111");

    }

    private void OnEffectDestroy()
    {
    }

    private void OnPetMix()
    {
        ProxyTestModule.Close();
        ProxyPetMixModule.Open();

    }
    void OnOpenDebugMode()
    {
        // Flips the flag without closing the panel, unlike most other handlers.
        AppManager.DebugMode = !AppManager.DebugMode;
    }
    private void OpenTowerView()
    {
        ProxyTestModule.Close();
        TowerModel.Instance.OnClickTowerBtn();

    }
    void OpenTestMode()
    {
        ProxyTestModule.Close();
        // Flips the global test mode; the button label chosen in Start stays as it was.
        AppManager.TestMode = !AppManager.TestMode;
    }

    /// <summary>
    /// 开启技能配置模式
    /// </summary>
    void OpenSkillConfigMode()
    {
        ProxyTestModule.Close();
        AppManager.SkillConfigMode = !AppManager.SkillConfigMode;
    }

    /// <summary>
    /// 关闭雾气效果
    /// </summary>
    void CloseFogSetting()
    {
        ProxyTestModule.Close();
        // Turns fog off for the current render settings.
        RenderSettings.fog = false;
    }

    void ShowDataVersion()
    {
        ProxyTestModule.Close();
        GameDebuger.Log(I18nMessagesManager.gettext("数据版本:"));
        // Logs each cached version entry's type and version number.
        List<DataListVersion> list = DataCache.getArrayByCls<DataListVersion>();
        foreach (DataListVersion ver in list)
        {
            GameDebuger.Log(ver.type + " ver=" + ver.ver);
        }
    }

    void GetHeroPosition()
    {
        ProxyTestModule.Close();
        // Does nothing when no hero view exists.
        GameObject go = WorldManager.Instance.GetHeroView();
        if (go != null)
        {
            string info = I18nMessagesManager.gettext("当前坐标 ") + go.transform.localPosition.x + ":" + go.transform.localPosition.z + I18nMessagesManager.gettext(" 摄像机:") + WorldView.CurrentHeroCameraId;
            GameDebuger.Log(info);
            WindowManager.showMessageBox(info);
            // Copies "x:z cameraId" to the clipboard, for example "12.5:30 3". It uses the local x
            // and z, since y is not needed for a ground position.
            AppUtils.clipBoard = go.transform.localPosition.x + ":" + go.transform.localPosition.z + " " + WorldView.CurrentHeroCameraId;
        }
    }

    void ShowTreasureArrow()
    {
    }

    void ShowModelViewer()
    {
        ProxyModelViewerModule.Open();

        GameObject worldLayer = LayerManager.Instance.getWorldLayer();
        GameObject uiLayer = LayerManager.Instance.getUILayer();
        // Both layers are hidden before the scene load.
        NGUITools.SetActive(worldLayer, false);
        NGUITools.SetActive(uiLayer, false);

        Application.LoadLevel("ModelViewerScene");
    }

    void OpenFunTestMode()
    {
        // Toggles the flag, but the five plot records below are sent on every click, whichever way
        // the flag ends up.
        FunctionPermissionConst.TEST_MODE = !FunctionPermissionConst.TEST_MODE;

        ServiceRequestAction.requestServer(PlotService.record(1101134), string.Empty);
        ServiceRequestAction.requestServer(PlotService.record(1102092), string.Empty);
        ServiceRequestAction.requestServer(PlotService.record(1101063), string.Empty);
        ServiceRequestAction.requestServer(PlotService.record(2101005), string.Empty);
        ServiceRequestAction.requestServer(PlotService.record(2102005), string.Empty);
    }

    void OpenAllPetIsMet()
    {
        IllustrationManager.Instance.OpenAllPets();
    }

    void TestData()
    {
        // Each check below collects unresolved ids into its own list. Contains keeps each id once
        // per list, and all errors are logged together after every check has run.
        Debug.Log("----------Start TestData");

        List<int> fallItemErrorList = new List<int>();
        List<FallItem> fallItemList = DataCache.getArrayByClsWithoutSort<FallItem>();
        foreach (FallItem item in fallItemList)
        {
            foreach (int id in item.itemId)
            {
                Equipment equipment = DataCache.getDtoByCls<Equipment>(id);
                Gem gem = DataCache.getDtoByCls<Gem>(id);
                Props props = DataCache.getDtoByCls<Props>(id);
                GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(id);
                // An item id counts as valid if it resolves in any one of the four item tables.
                if (equipment == null && gem == null && props == null && generalItem == null && !fallItemErrorList.Contains(id))
                {
                    fallItemErrorList.Add(id);
                }
            }
        }

        List<int> itemConfigErrorList = new List<int>();
        List<ItemConfig> itemConfigList = DataCache.getArrayByClsWithoutSort<ItemConfig>();
        foreach (ItemConfig config in itemConfigList)
        {
            foreach (int id in config.itemId)
            {
                Equipment equipment = DataCache.getDtoByCls<Equipment>(id);
                Gem gem = DataCache.getDtoByCls<Gem>(id);
                Props props = DataCache.getDtoByCls<Props>(id);
                GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(id);
                if (equipment == null && gem == null && props == null && generalItem == null && !itemConfigErrorList.Contains(id))
                {
                    itemConfigErrorList.Add(id);
                }
            }
        }

        List<int> monsterTollgateErrorList = new List<int>();
        List<Monster> monsterList = DataCache.getArrayByClsWithoutSort<Monster>();
        foreach (Monster monster in monsterList)
        {
            // Each monster's tollgate id must resolve to a Tollgate entry.
            Tollgate monsterTollgate = DataCache.getDtoByCls<Tollgate>(monster.tollgateId);
            if (monsterTollgate == null && !monsterTollgateErrorList.Contains(monster.tollgateId))
                monsterTollgateErrorList.Add(monster.tollgateId);
        }

        List<int> npcMonsterTollgateErrorList = new List<int>();
        List<Npc> npcList = DataCache.getArrayByClsWithoutSort<Npc>();
        foreach (Npc npc in npcList)
        {
            // Only NpcMonster entries carry a tollgate id; other NPC types are skipped.
            if (npc is NpcMonster)
            {
                Tollgate npcMonsterTollgate = DataCache.getDtoByCls<Tollgate>((npc as NpcMonster).tollgateId);
                if (npcMonsterTollgate == null && !npcMonsterTollgateErrorList.Contains((npc as NpcMonster).tollgateId))
                    npcMonsterTollgateErrorList.Add((npc as NpcMonster).tollgateId);
            }
        }

        List<int> fallItemIdErrorList = new List<int>();
        foreach (Monster monster in monsterList)
        {
            com.obrevel.xy.modules.player.data.FallItem fallItem = monster.fallItem;
            // The monster's fallItem reference being null is the failure sign, and the raw
            // fallItemId is logged in its place.
            if (fallItem == null && !fallItemIdErrorList.Contains(monster.fallItemId))
            {
                fallItemIdErrorList.Add(monster.fallItemId);
            }
        }

        List<int> skillSkillIdErrorList = new List<int>();
        List<SkillSeries> skillSeriesList = DataCache.getArrayByClsWithoutSort<SkillSeries>();
        foreach (SkillSeries skillSeries in skillSeriesList)
        {
            // Every skill id listed by a skill series must exist in the Skill table.
            foreach (int id in skillSeries.skillId)
            {
                Skill skill = DataCache.getDtoByCls<Skill>(id);
                if (skill == null && !skillSkillIdErrorList.Contains(id))
                {
                    skillSkillIdErrorList.Add(id);
                }
            }
        }

        List<int> monsterSkillSeriesIdErrorList = new List<int>();
        foreach (Monster monster in monsterList)
        {
            // Monsters and pets are checked against SkillSeries in two separate lists, so one id
            // can appear in both logs.
            foreach (int id in monster.skillSeriesId)
            {
                SkillSeries skillSeries = DataCache.getDtoByCls<SkillSeries>(id);
                if (skillSeries == null && !monsterSkillSeriesIdErrorList.Contains(id))
                {
                    monsterSkillSeriesIdErrorList.Add(id);
                }
            }
        }

        List<int> petSkillSeriesIdErrorList = new List<int>();
        List<com.obrevel.xy.modules.pet.data.Pet> petList = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.pet.data.Pet>();
        foreach (com.obrevel.xy.modules.pet.data.Pet pet in petList)
        {
            foreach (int id in pet.skillSeriesId)
            {
                SkillSeries skillSeries = DataCache.getDtoByCls<SkillSeries>(id);
                if (skillSeries == null && !petSkillSeriesIdErrorList.Contains(id))
                {
                    petSkillSeriesIdErrorList.Add(id);
                }
            }
        }

        // Errors are logged grouped by check, in the same order the checks ran.
        foreach (int id in fallItemErrorList)
            Debug.LogError("FallItem.itemId Error id=" + id);
        foreach (int id in itemConfigErrorList)
            Debug.LogError("ItemConfig.itemId Error id=" + id);
        foreach (int id in monsterTollgateErrorList)
            Debug.LogError("monster.tollgateId Error id=" + id);
        foreach (int id in npcMonsterTollgateErrorList)
            Debug.LogError("npcMonster.tollgateId Error id=" + id);
        foreach (int id in fallItemIdErrorList)
            Debug.LogError("monster.fallItemId Error id=" + id);
        foreach (int id in skillSkillIdErrorList)
            Debug.LogError("skillSeries.skillId Error id=" + id);
        foreach (int id in monsterSkillSeriesIdErrorList)
            Debug.LogError("monster.skillSeriesId Error id=" + id);
        foreach (int id in petSkillSeriesIdErrorList)
            Debug.LogError("pet.skillSeriesId Error id=" + id);

        Debug.Log("----------End TestData");
    }

    /// <summary>
    /// 战斗加速
    /// </summary>
    void SpeedUp()
    {
        ProxyTestModule.Close();
        // Toggles between normal and triple speed. Any scale other than exactly 1, such as 0.5, is
        // reset to 1.
        if (Time.timeScale == 1f)
        {
            Time.timeScale = 3f;
        }
        else
        {
            Time.timeScale = 1f;
        }

    }


    void SignupCross()
    {
        // Starts the mission-accept guide for a fixed id and then closes the panel.
        GuideManager.Instance.ActiveAcceptMissionGuide("1021322");
        ProxyTestModule.Close();
    }
}
