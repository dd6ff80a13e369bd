/*
 * Shows the NPC conversation panel: it moves the world camera to a close-up, lists the NPC's
 * missions and service buttons, and walks the player through mission dialogue one click at a time.
 * ShowDialogue opens the UI module and calls Show, which fills the cells and asks the server for
 * talk data. Each click on a mission cell advances _step until it reaches _maxStep, then the
 * mission is accepted, advanced or submitted. OnCloseClick undoes every hide and camera change
 * that ShowDialogue and Show made, then fires the finish callback. When several missions are still
 * pending, the panel hides and reopens itself after the mission model reports a change.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.guild.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.scene.dto;
using System.Collections.Generic;

public class NPCDialogue : MonoBehaviour
{
    /// <summary>
    /// Callback type stored by Show and invoked at the very end of OnCloseClick, after the world UI
    /// and camera have been restored.
    /// </summary>
    public delegate void DialogueFinishDelegate();
    /// <summary>
    /// Global flag that is true from the end of ShowDialogue until OnCloseClick runs, so other code
    /// can tell that an NPC conversation is on screen.
    /// </summary>
    public static   bool   IsNpcDialogueMode;

    /// <summary>
    /// Parent for service buttons; AddFunCell stacks them downward from y = -120 in steps of 80.
    /// </summary>
    public GameObject functionCellAnchor;
    /// <summary>
    /// Parent for mission cells; AddMissionCell stacks them upward from y = 0 in steps of 83.
    /// </summary>
    public GameObject missionCellAnchor;
    public UILabel   npcNameLabel;
    public UILabel   contentLabel;

    /// <summary>
    /// World camera pose captured in Show before the close-up and written back in OnCloseClick. The
    /// reopen path passes a null hero, which skips the capture, so the first saved pose is kept.
    /// </summary>
    private Vector3    camPosition;
    private Quaternion camRotation;

    /// <summary>
    /// Resource path that also serves as the module key for GetModule, OpenModule, HideModule and
    /// CloseModule.
    /// </summary>
    private static string                  NAME            = "Prefabs/NpcUI/NpcDialogue";
    private static string                  FUN_CELL_NAME   = "Prefabs/NpcUI/FunctionCell";
    private static string                  MISSION_CELL_NAME   = "Prefabs/NpcUI/MissionCell";
    private        Npc                     _npc            = null;
    private        DialogueFinishDelegate  _dialogueFinishDelegate = null;
    /// <summary>
    /// Click counter for the selected mission's dialogue lines; compared with _maxStep in
    /// OnMissionClick and reset to zero by Show.
    /// </summary>
    private        int                     _step           = 0;
    private        int                     _maxStep        = 0;
    /// <summary>
    /// Selected mission and its cell. They are set on the first click (step 0) and read on every
    /// later click.
    /// </summary>
    private        PlayerMissionDto       _currentMissionDto = null;
    private        GameObject              _currentMissionCell = null;
    private        Transform               cuurentTransform = null;

	/// <summary>
	/// Does nothing if the panel is already open. For an NpcGeneral, function ids are scanned in
	/// order, and the first one of type 4 or 8 opens its own module and returns without any
	/// dialogue, so earlier ids of other types are ignored.
	/// </summary>
	public static void   ShowDialogue(Npc npc , GameObject heroPlayer, DialogueFinishDelegate finishDelegate)
    {
        GameObject moduleObj =  ModuleManager.Instance.GetModule(NAME);
        if(moduleObj != null)
            return ;
        if(npc is NpcGeneral)
        {
            NpcGeneral npcGeneral = npc as NpcGeneral;
            if(npcGeneral.npcFunctionId != null)
            {
                foreach (int functionId in npcGeneral.npcFunctionId)
                {
                    NpcFunction npcFunction = DataCache.getDtoByCls<NpcFunction>(functionId);
                    if(npcFunction != null)
                    {
                        if(npcFunction.type == 4)//打开副本
                        {
                            ProxyCopyModule.Open(npcFunction.param);
                            return ;
                        }
                        else if(npcFunction.type == 8) //帮会科技
                        {
                            ProxyGuildModule.OpenTree();
                            return ;
                        }
                    }
                }
            }
       }


        // The module is opened at depth -10 before Show runs, because Show fills widgets that live
        // in the opened module.
        UIManager.Instance.HideMainUI();
        GameObject npcDialogeModule =  ModuleManager.Instance.OpenModule(NAME,-10);
        npcDialogeModule.GetComponentInChildren<NPCDialogue>().Show(npc,heroPlayer,finishDelegate);

        // Each of these hides has a matching show in OnCloseClick; add or remove them in pairs.
        UIManager.Instance.HideMissionMark();
        UIManager.Instance.HideNpcName();
        UIManager.Instance.HideNpcDialogueBubble();
        UIManager.Instance.HidePlayerNameMarksList();
        MissionGuidePathFinder.Instance.HideAllGuildMark();
        UIManager.Instance.HideChatPanelEntrance();
        GuideManager.Instance.HideGuide();
        PetRidingModel.Instance.HideRidingPet();

        PopoTrigger.CanShowPopo = false;

        IsNpcDialogueMode = true;
    }

    /// <summary>
    /// Safe to call when no dialogue is open: without the module nothing happens, and the finish
    /// callback is not invoked.
    /// </summary>
    public static void  CloseDialogue()
    {
        GameObject moduleObj =  ModuleManager.Instance.GetModule(NAME);
        if(moduleObj != null)
            moduleObj.GetComponentInChildren<NPCDialogue>().OnCloseClick();
    }

    /// <summary>
    /// Resets the step counters and clears both anchors so that cells from an earlier Show do not
    /// remain. Show runs on first open and again from OnMissionUpdate with heroPlayer null.
    /// </summary>
    public void Show(Npc npc, GameObject heroPlayer , DialogueFinishDelegate dialogueFinishDelegate)
    {
        this._npc = npc;
        this._dialogueFinishDelegate = dialogueFinishDelegate;
        this._step = 0;
        this._maxStep = 0;

        npcNameLabel.text  = npc.name;
        contentLabel.text  =  SceneStoryPlayer.HandlerTalkMsg(npc.description);
        functionCellAnchor.SetActive(true);
        missionCellAnchor.SetActive(true);
        Utility.removeGameObjectChildren(functionCellAnchor);
        Utility.removeGameObjectChildren(missionCellAnchor);

        // Mission cells and function buttons are built only for NpcGeneral; other NPCs show just
        // the name and description here.
        if(npc is NpcGeneral )
        {
            InitMissionCell();
            InitNpcGeneralFunction(npc as NpcGeneral);
        }

        // A null hero means a reinitialisation, so the camera capture, the talk request and the
        // player hiding are all skipped.
        if(heroPlayer == null)
             return;
        
        // The follow camera is updated once and then disabled so it cannot move the camera away
        // from the close-up; OnCloseClick enables it again.
        LayerManager.Instance.getCamPrivot().GetComponent<CameraMove>().UpdateNow();
        LayerManager.Instance.getCamPrivot().GetComponent<CameraMove>().enabled = false;
        Transform camTransform =  LayerManager.Instance.getWorldCameraObj().transform;
        camPosition = camTransform.position;
        camRotation = camTransform.rotation;

        int modelIndex  = Random.value<0.5f ? 1 : 2 ;
        modelIndex = 1;

        // If this child path is missing, the camera stays where it is but remains frozen until
        // close.
        Transform npcCamTransform = heroPlayer.transform.FindChild("HeroLookAtNpcPrefab(Clone)/npcCamPrivot_"+modelIndex);
        if(npcCamTransform != null)
        {
            camTransform.position = npcCamTransform.position;
            camTransform.rotation = npcCamTransform.rotation;
        }

        // Both branches send the same talk request. Only NpcCycleMission passes OnTalkSuccess, so
        // only those NPCs get mission cells from the server reply.
        if(this._npc is NpcCycleMission)
            ServiceRequestAction.requestServer(com.obrevel.xy.services.SceneService.talk(this._npc.id), "talking", OnTalkSuccess);
        else
            ServiceRequestAction.requestServer(com.obrevel.xy.services.SceneService.talk(this._npc.id), "talking");

        // Hides other players and their following pets during the close-up; OnCloseClick sets the
        // flag back and rechecks.
        WorldView.ShowOtherPlayer = false;
        WorldManager.Instance.GetWorldView().CheckPlayerShowOrHide();
        PetFollowModel.Instance.CheckShowOrHideAllFollowPet();
    }

    /// <summary>
    /// Adds the acceptable missions first and then the accepted ones with a shared index, so cells
    /// keep stacking. For example, if two acceptables pass the filter and one accepted mission
    /// does, the accepted cell gets index 2, at y = 166.
    /// </summary>
    private void OnTalkSuccess(GeneralResponse response)
    {
        NpcTalkDto msg = response as NpcTalkDto;
        int missionIndex = 0;
        foreach (PlayerMissionDto mission in msg.acceptables)
        {
            bool  isAdd =  AddMissionCell(mission,missionIndex);
            if(isAdd) missionIndex++;
        }

        foreach(PlayerMissionDto mission in msg.acceptedmissions)
        {
            bool  isAdd =  AddMissionCell(mission,missionIndex);
            if(isAdd) missionIndex++;
        }
    }

    /// <summary>
    /// Builds cells from missions the mission manager links to this NPC, but only where the player
    /// has a DTO. Type-4 missions are skipped, and the index grows only when AddMissionCell places
    /// a cell.
    /// </summary>
    void InitMissionCell()
    {
        int index = 0;
        List<Mission>  missionList = MissionManager.Instance.GetNpcMissionList(this._npc);
        if(missionList != null)
        {
            foreach(Mission mission in missionList)
            {
                PlayerMissionDto missionDto = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(mission.id);
                if(missionDto != null)
                {
                    if(missionDto.mission.type == 4)
                        continue ;

                    bool  isAdd =  AddMissionCell(missionDto,index);
                    if(isAdd) index++;
                }
            }
        }
    }

    /// <summary>
    /// Builds one button per known function. Type 3 appears only while the player carries buff
    /// 1001, type 6 is relabelled for players in a guild, and type 10 is shown only when
    /// CycleRefreshMission allows it. The index grows only when a button is added, so the buttons
    /// stay contiguous.
    /// </summary>
    void InitNpcGeneralFunction(NpcGeneral npc)
    {
        if(npc.npcFunctionId == null)
            return;
        int index = 0;
        foreach (int functionId in npc.npcFunctionId)
        {
            NpcFunction npcFunction = DataCache.getDtoByCls<NpcFunction>(functionId);
            if(npcFunction != null) 
            {
                if(npcFunction.type == 3) // 镖师
                {
                    // Adds at most one type-3 button even if the buff list repeats the id, because
                    // the loop breaks after the first match.
                    foreach(PlayerBuffNotify buffNotify in PlayerModel.Instance.GetPlayer().buffs)
                    {
                        if(buffNotify.buffId == 1001)
                        {
                            GameObject funCell =  AddFunCell(npcFunction,index);
                            PlayerBuffControl.Instance.SetEscortNpcCell(funCell);
                            index ++;
                            break;
                        }
                    }
                }
                else if(npcFunction.type == 6)
                {
                    if(PlayerModel.Instance.hasGuild())
                    {
                        GameObject funCell =  AddFunCell(npcFunction,index);
                        funCell.GetComponentInChildren<UILabel>().text =  I18nMessagesManager.gettext("帮会领地");
                        index ++;
                    }
                    else
                    {
                        AddFunCell(npcFunction,index);
                        index ++;
                    }

                }
                else if(npcFunction.type == 10)
                {
                    if(!FunctionPermissionConst.CycleRefreshMission())
                        continue ;
                    AddFunCell(npcFunction,index);
                    index ++;
                }
                else 
                {
                    AddFunCell(npcFunction,index);
                    index ++;
                }
            }
        }
    }

    /// <summary>
    /// Position is y = -120 - 80 * funIndex; for example, index 2 lands at -280. The button is
    /// wired to send OnFunctionClick back to this object with the NpcFunction as its parameter.
    /// </summary>
    GameObject AddFunCell(NpcFunction npcFunction,int funIndex)
    {
        GameObject cell = ResourcePoolManager.Instance.SpawnUIPrefab( FUN_CELL_NAME)as GameObject;
        GameObject obj = Utility.AddChild(functionCellAnchor,cell,0f,-120-80*funIndex,0f);
        obj.GetComponentInChildren<UILabel>().text = GetNpcFunctionName(npcFunction);
        UIButtonMessageWithParam btn = obj.GetComponentInChildren<UIButtonMessageWithParam>();
        btn.param = npcFunction;
        btn.target = this.gameObject;
        btn.functionName = "OnFunctionClick";
        return obj;
    }

    /// <summary>
    /// For type 1, param is a Shop id; the shop's name is used if the shop is found, otherwise the
    /// function's own name.
    /// </summary>
    string GetNpcFunctionName(NpcFunction npcFunction)
    {
        if(npcFunction.type == 1)
        {
            Shop shop = DataCache.getDtoByCls<Shop>(npcFunction.param);
            if(shop != null) return shop.name;
            else return npcFunction.name;
        }

        return npcFunction.name;
    }

    /// <summary>
    /// Every case except 4 closes the dialogue first, which restores the camera and UI before the
    /// next screen opens. Types with no case here, such as 8, do nothing.
    /// </summary>
    public void OnFunctionClick(GameObject go)
    {
        UIButtonMessageWithParam btn= go.GetComponent<UIButtonMessageWithParam>();
        NpcFunction selectNpcFunction = btn.param as NpcFunction;
        GameDebuger.Log(selectNpcFunction.type, true);
        switch(selectNpcFunction.type)
        {
            case 1: // 商店
                OnCloseClick();
                ProxyShopModule.Open(selectNpcFunction.param, -10);
                break;
            case 2: // 押镖
                OnCloseClick();
                ProxyEscortModule.Open();
                break;
            case 3: // 押镖
                OnCloseClick();
                // The mission mark flag is set before the escort finish logic runs.
                MissionGuidePathFinder.Instance.InMissionMark = true;
                PlayerBuffControl.Instance.DoWhenEscortFinish();
                break;
            case 5://激活码
                OnCloseClick();
                ProxyAuthcodeModule.Open( );
                break;
            case 4:
                ProxyCopyModule.Open(selectNpcFunction.param) ;
                break;
            case 6:
                OnCloseClick();
                // Enters the guild scene only when the player has a guild and its info is loaded;
                // otherwise the guild module opens instead.
                if(PlayerModel.Instance.hasGuild() && GuildModel.Instance.getMyGuildInfo() != null)
                    WorldManager.Instance.Enter(GuildModel.Instance.getMyGuildInfo().guildSceneId,-1,false);
                else
                    ProxyGuildModule.Open();
                    
                break;
            case 7:
                OnCloseClick();
                ProxyGuildModule.OpenRank();
                break;
            case 9:
                OnCloseClick();
                ProxyQuestionModule.Open(selectNpcFunction.param);
                break;
            case 10:
                OnCloseClick();
                ProxyBountyMissionsModule.Open(); 
                break;
            case 11: //进入分线
                OnCloseClick();
                WorldManager.Instance.Enter(selectNpcFunction.param,-1,true);
                break;
        }

    }

    void  EnterGuildScene()
    {
        WorldManager.Instance.Enter(GuildModel.Instance.getMyGuildInfo().guildSceneId,-1,false);
    }

    /// <summary>
    /// Filters and places one mission cell, returning whether it was added so callers can advance
    /// their index. Status 0 must belong to this NPC's accept side and status 1 or 2 to its submit
    /// side. Any non-zero status needs at least one submit condition, because element 0 is read
    /// below.
    /// </summary>
    bool AddMissionCell(PlayerMissionDto mission,int index)
    {
        if(mission.status == 0 && mission.mission.acceptNpcId != _npc.id)
        {
            return false;
        }
        if(mission.status == 1 ||mission.status == 2)
        {
            if(mission.mission.submitNpcId != _npc.id)
            {
                return false;
            }
        }

        if(mission.status !=  0 && mission.mission.submitConditions.submitConditionArray.Count == 0)
        {
            GameDebuger.Log(I18nMessagesManager.gettext("任务提交条件数据出错: 任务ID=") + mission.missionId,true);
            return false;
        }

        // Returns false when the anchor is gone, for instance if a server reply arrives after the
        // panel was destroyed.
        if(missionCellAnchor == null)
        {
            return false;
        }

        GameObject cell = ResourcePoolManager.Instance.SpawnUIPrefab( MISSION_CELL_NAME)as GameObject;
        // Position is y = 83 * index; for example, index 0 is at 0 and index 2 is at 166.
        GameObject obj = Utility.AddChild(missionCellAnchor,cell,0f,83*index,0f);
        Transform objTransform = obj.transform;

        string actionStr = string.Empty;
        if(mission.status == 0)//接收任务
        {
            if(mission.mission is CycleMission)
                actionStr =  I18nMessagesManager.gettext("领取任务");
        }
        else
        {
            // Only the first submit condition is considered. SubmitCondition_13 with status 1
            // changes this DTO's status to 2, so its label reads as submittable and a click
            // submits it.
            SubmitCondition condition = mission.mission.submitConditions.submitConditionArray[0];
            if(condition is SubmitCondition_13 && mission.status == 1)
            {
                mission.status = 2;
            }
            if(condition is SubmitCondition_17 && mission.status == 1)
            {
                actionStr =  I18nMessagesManager.gettext("开始答题");
            }
        }

        GameDebuger.Log("AddMissionCell="+ mission.mission.name,true);
        // A non-empty action text replaces the name and state with a single prompt; otherwise the
        // mission name and its state label are shown.
        if(actionStr != string.Empty)
        {
            objTransform.FindChild("NameLabel").GetComponent<UILabel>().text = string.Empty;
            objTransform.FindChild("StateLabel").GetComponent<UILabel>().text = string.Empty;
            objTransform.FindChild("InfoLabel").GetComponent<UILabel>().text = actionStr;
        }
        else
        {
            objTransform.FindChild("NameLabel").GetComponent<UILabel>().text = mission.mission.name;
            objTransform.FindChild("StateLabel").GetComponent<UILabel>().text = GetMissionState(mission);
            objTransform.FindChild("InfoLabel").GetComponent<UILabel>().text = string.Empty;
        }
        UIButtonMessageWithParam btn = obj.GetComponentInChildren<UIButtonMessageWithParam>();
        btn.param = mission;
        btn.target = this.gameObject;
        btn.functionName = "OnMissionClick";

        // These two mission ids get an on-screen guide pointer aimed at the cell's sprite.
        if(mission.missionId == 1011405 || mission.missionId == 1011304)
        {
            PointToGameObject.Instance.PointTo(objTransform.FindChild("Sprite (missionCell)").gameObject,null,null,null,I18nMessagesManager.gettext("点击提交任务"),-100,40,false,false,GuideTipDirection.Auto,0,60,50);
        }

        return true;
    }

    /// <summary>
    /// Maps status to a bracketed label: 0 available, 1 in progress, 2 submittable, 3 finished,
    /// anything else unknown.
    /// </summary>
    string GetMissionState(PlayerMissionDto mission)
    {
        switch(mission.status)
        {
        case 0://可接
            return I18nMessagesManager.gettext("(可接)");
        case 3://结束
            return I18nMessagesManager.gettext("(结束)");
        case 1://已接
            return I18nMessagesManager.gettext("(进行中)");
        case 2://可提交
            return I18nMessagesManager.gettext("(可提交)");
        default:
            return I18nMessagesManager.gettext("(未知)");
        }

    }

    /*步骤规则
     * 打开对话
     * 显示接任务的对话->显示可接任务界面->接受任务
     * 提交任务->显示提交任务对话->执行任务可接任务界面
    */

    public void OnMissionClick(GameObject go)
    {
        // Drives the step rules above. On the first click it counts non-empty NPC lines into
        // _maxStep and keeps only the clicked cell. Each click then shows the line at _step until
        // _step reaches _maxStep, when the mission is acted on. For example, accept lines "a", "",
        // "b" give _maxStep 2: clicks one and two show lines, and click three accepts. Without a
        // MissionDialog, _maxStep stays 0 and the first click acts at once.
        UIButtonMessageWithParam btn = go.GetComponent<UIButtonMessageWithParam>();
        PlayerMissionDto missionDto = btn.param as PlayerMissionDto;
        MissionDialog dialog = DataCache.getDtoByCls<MissionDialog>(missionDto.missionId);

        if(_step == 0)
        {
            if(dialog != null)//做步骤计数
            {
                switch(missionDto.status)
                {
                case 0:
                    foreach(string msg in dialog.acceptNpcDialog)
                    {
                        if(msg != string.Empty && msg != null)
                            _maxStep++;
                    }
                    break;
                case 1://如果是任务进行中，则只显示一次.这样Step>Maxstep就会执行任务
                    // Status 1 always shows exactly one progress line before acting.
                    _maxStep = 1;
                    break;
                case 2:
                    foreach(string msg in dialog.submitNpcDialog)
                    {
                        if(msg != string.Empty && msg != null)
                            _maxStep++;
                    }
                    break;
                }

            }
            _currentMissionDto  = missionDto;
            _currentMissionCell = go.transform.parent.gameObject;
            cuurentTransform  = _currentMissionCell.transform;
            HideOtherCell();
        }
        // Uses the first submit condition of the clicked DTO. A question condition opens the
        // question module, and isStart forces the close branch below.
        if(_step >= _maxStep)
        {
            bool isStart = false;
            switch(_currentMissionDto.status)
            {
                case 1://任务进行中（该处理必须放在最后，因为任务执行成功会引发整个界面刷新，包括对话的。）
                    SubmitCondition condition = missionDto.mission.submitConditions.submitConditionArray[0];
                    if(condition is SubmitCondition_17)
                    {
                        ProxyQuestionModule.Open((condition as SubmitCondition_17).questionTypeId);
                    }
                    isStart = true;
                    break;
                case 0:
                    MissionManager.Instance.AcceptMission(_currentMissionDto);

                    //就判断有没有下一个任务，如果有则还显示对话界面！
                    break;
                case 2:
                    MissionManager.Instance.SubmitMission(_currentMissionDto);
                    break;
            }

            // When the NPC still has more than one mission at status 0 or 2, the panel is hidden
            // instead of closed. It listens for mission model changes so that OnMissionUpdate can
            // reopen it, or OnMissionError can close it.
            if(!isStart && GetHandlerMissionCount() > 1 && this._npc is NpcGeneral)
            {
                MissionManager.Instance.GetMinssionModel().callMissionUpdate += OnMissionUpdate;
                MissionManager.Instance.GetMinssionModel().callMissionRemove += OnMissionUpdate;
                MissionManager.Instance.GetMinssionModel().callMissionAdd    += OnMissionUpdate;
                MissionManager.Instance.GetMinssionModel().callMissionError  += OnMissionError;
                ModuleManager.Instance.HideModule(NAME);
            }
            else
            {
                OnCloseClick();
            }
        }
        else
        {
            ShowMissionSetp();
            _step++;
        }

    }

    /// <summary>
    /// Reacts only to events for the selected mission. It removes all four handlers before
    /// reopening at depth -50 and calling Show with no hero, which rebuilds the cells and resets
    /// the step counters.
    /// </summary>
    void OnMissionUpdate(PlayerMissionDto dto)
    {
        if(_currentMissionDto.missionId == dto.missionId)
        {
            MissionManager.Instance.GetMinssionModel().callMissionUpdate -= OnMissionUpdate;
            MissionManager.Instance.GetMinssionModel().callMissionRemove -= OnMissionUpdate;
            MissionManager.Instance.GetMinssionModel().callMissionAdd    -= OnMissionUpdate;
            MissionManager.Instance.GetMinssionModel().callMissionError  -= OnMissionError;
            ModuleManager.Instance.OpenModule(NAME,-50);//打开
            Show(this._npc,null, _dialogueFinishDelegate);//重新初始化
        }
    }
    
    /// <summary>
    /// Removes all handlers before closing so that a later mission event cannot reopen a closed
    /// panel.
    /// </summary>
    void OnMissionError()
    {
        MissionManager.Instance.GetMinssionModel().callMissionUpdate -= OnMissionUpdate;
        MissionManager.Instance.GetMinssionModel().callMissionRemove -= OnMissionUpdate;
        MissionManager.Instance.GetMinssionModel().callMissionAdd    -= OnMissionUpdate;
        MissionManager.Instance.GetMinssionModel().callMissionError  -= OnMissionError;
        OnCloseClick();
    }

    /// <summary>
    /// Counts this NPC's missions that the player holds at status 0 or 2; missions without a player
    /// DTO are not counted.
    /// </summary>
    int GetHandlerMissionCount()
    {
        int index = 0;
        List<Mission>  missionList = MissionManager.Instance.GetNpcMissionList(this._npc);
        if(missionList != null)
        {
            foreach(Mission mission in missionList)
            {
                PlayerMissionDto missionDto = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(mission.id);
                if(missionDto != null)
                {
                    if(missionDto.status == 0 || missionDto.status == 2)
                        index++;
                }
            }
        }

        return index;
    }

    /// <summary>
    /// Hides the function buttons, destroys every mission cell except the selected one, and moves
    /// that cell to the anchor origin.
    /// </summary>
    void HideOtherCell()
    {
        functionCellAnchor.SetActive(false);
        Transform missionCellTransform  = missionCellAnchor.transform;
        foreach(Transform child in missionCellTransform)
        {
            if(child.gameObject != _currentMissionCell)
                Destroy(child.gameObject);
        }

        cuurentTransform.localPosition = new Vector3(0,0,0);

    }

    /// <summary>
    /// Fills the selected cell and the content label for the current _step. Accept and submit use
    /// the per-step lists with a default button text, status 1 uses the single progress line, and
    /// status 3 shows a fixed text.
    /// </summary>
    void ShowMissionSetp()
    {
        MissionDialog dialog = DataCache.getDtoByCls<MissionDialog>(_currentMissionDto.missionId);
        string actionName = string.Empty;
        string dialogMsg = string.Empty;

        switch(_currentMissionDto.status)
        {
            case 0://接收任务
                if(dialog != null)
                {
                    dialogMsg = GetDialog(dialog.acceptNpcDialog, _step, string.Empty);
                    actionName = GetDialog(dialog.acceptPlayerDialog, _step, I18nMessagesManager.gettext("接受任务"));
                }
                else
                {
                    dialogMsg = string.Empty;
                    actionName = I18nMessagesManager.gettext("接受任务");
                }
                break;
            case 1:
                if(dialog != null && dialog.progressNpcDialog != null)
                {
                    dialogMsg = dialog.progressNpcDialog;
                }
                actionName =  I18nMessagesManager.gettext("任务进行中");
                break;
            case 2:
                if(dialog != null)
                {
                    dialogMsg = GetDialog(dialog.submitNpcDialog, _step, string.Empty);
                    actionName = GetDialog(dialog.submitPlayerDialog, _step, I18nMessagesManager.gettext("提交任务"));
                }
                else
                {
                    dialogMsg = string.Empty;
                    actionName = I18nMessagesManager.gettext("接受任务");
                }
                break;
            case 3://任务完成
                actionName = "Over";
                break;
        }

        cuurentTransform.FindChild("NameLabel").GetComponent<UILabel>().text =  string.Empty;
        cuurentTransform.FindChild("StateLabel").GetComponent<UILabel>().text =  string.Empty;
        cuurentTransform.FindChild("InfoLabel").GetComponent<UILabel>().text = actionName;
        contentLabel.text = SceneStoryPlayer.HandlerTalkMsg(dialogMsg) ;
    }

    /// <summary>
    /// Returns the entry at step, or the default when the list is null or too short. For example,
    /// with two entries, step 2 returns defaultStr.
    /// </summary>
    string GetDialog(List<string> list,int step,string defaultStr)
    {
        if(list == null)
            return defaultStr;
        if( list.Count > step)
        {
            return list[step];
        }
        return defaultStr;
    }

	/// <summary>
	/// Shared exit path for the close button, CloseDialogue, function clicks and mission
	/// completion. Removing handlers that were never added has no effect on C# delegates, so this
	/// is valid on every path. The camera pose is restored before the follow camera is enabled
	/// again.
	/// </summary>
	public void OnCloseClick()
    {
        MissionManager.Instance.GetMinssionModel().callMissionUpdate -= OnMissionUpdate;
        MissionManager.Instance.GetMinssionModel().callMissionRemove -= OnMissionUpdate;
        MissionManager.Instance.GetMinssionModel().callMissionAdd    -= OnMissionUpdate;
        MissionManager.Instance.GetMinssionModel().callMissionError  -= OnMissionError;

        ModuleManager.Instance.CloseModule(NAME);
        UIManager.Instance.ShowMainUI();

        PopoTrigger.CanShowPopo = true;

        LayerManager.Instance.getWorldCameraObj().transform.position = camPosition;
        LayerManager.Instance.getWorldCameraObj().transform.rotation = camRotation;
        LayerManager.Instance.getCamPrivot().GetComponent<CameraMove>().enabled = true;

        GuideManager.Instance.CheckGuide();
        UIManager.Instance.ShowChatPanelEntrance();
        UIManager.Instance.ShowMissionMark();
        UIManager.Instance.ShowNpcName();
        UIManager.Instance.ShowNpcDialogueBubble();
        UIManager.Instance.ShowPlayerNameMarksList();
        PetRidingModel.Instance.ShowRidingPet();

        WorldView.ShowOtherPlayer = true;
        WorldManager.Instance.GetWorldView().CheckPlayerShowOrHide();
        PetFollowModel.Instance.CheckShowOrHideAllFollowPet();

        IsNpcDialogueMode = false;

        // Invoked last, after all world state is restored, so the callback sees the normal world
        // view.
        if(_dialogueFinishDelegate != null)
            _dialogueFinishDelegate();
    }
}
