/*
 * Runs the client side of the mission flow: it indexes static mission and NPC data, sends accept,
 * submit and drop requests, and applies each success response to the MissionModel, sounds, tips,
 * story triggers, guides and path finding. Requests and their handlers share state through fields
 * set before the request and read when the response handler runs, such as acceptMission,
 * submitMission, _giveMission and _plotMission, so each holds only the latest pending request.
 * SetUp must run before the lookup methods. It also keeps registries of NPC scene objects, such as
 * mission marks, name labels and dialogue bubbles, for other code to read.
 */
using UnityEngine;
using com.obrevel.xy.modules.mission.data;
using System.Collections.Generic;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.scene.data;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.scene.dto;

public class MissionManager
{
    private static readonly MissionManager instance = new MissionManager();

	public delegate void CallBackGiveUpMission();

    public static MissionManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Maps an NPC id to every mission that NPC accepts or submits; built once by SetUp.
    /// </summary>
    private Dictionary<int, List<Mission>> _npcDict;

    private MissionModel _model;

    /// <summary>
    /// Maps an NPC id to the sceneId of that NPC.
    /// </summary>
    private Dictionary<int, int> _npcFromScreenMap;

    public MissionManager()
    {
        _model = new MissionModel();
        npcObjDic = new Dictionary<int, GameObject>();
        npcMissionMarkDic = new Dictionary<int, GameObject>();
        npcNameLblList = new List<GameObject>();
        npcDialogueBubbleDic = new Dictionary<int, GameObject>();

    }
    public void SetUp()
    {
        // The lookup tables are built only on the first call; later calls just restart the model.
        if (_npcDict == null)
        {
            _npcDict = new Dictionary<int, List<Mission>>();
            List<Mission> missionList = DataCache.getArrayByCls<Mission>();
            for (int i = 0, length = missionList.Count; i < length; ++i)
            {
                Mission tmp = missionList[i];
                List<Mission> missions;
                if (_npcDict.ContainsKey(tmp.acceptNpcId))
                {
                    missions = _npcDict[tmp.acceptNpcId];
                }
                else
                {
                    missions = new List<Mission>();
                    _npcDict.Add(tmp.acceptNpcId, missions);
                }
                // The Contains checks keep a mission from being listed twice under one NPC, e.g. a
                // mission with acceptNpcId 7 and submitNpcId 7 appears once under key 7.
                if (!missions.Contains(tmp))
                {
                    missions.Add(tmp);
                }

                List<Mission> missions2;
                if (_npcDict.ContainsKey(tmp.submitNpcId))
                {
                    missions2 = _npcDict[tmp.submitNpcId];
                }
                else
                {
                    missions2 = new List<Mission>();
                    _npcDict.Add(tmp.submitNpcId, missions2);
                }

                if (!missions2.Contains(tmp))
                {
                    missions2.Add(tmp);
                }
            }

            _npcFromScreenMap = new Dictionary<int, int>();
            List<Npc> npcs = DataCache.getArrayByCls<Npc>();
            for (int i = 0, length = npcs.Count; i < length; ++i)
            {
                Npc tmp = npcs[i];
                // On a duplicate NPC id the first entry is kept and each later one is logged and
                // skipped.
                if (_npcFromScreenMap.ContainsKey(tmp.id))
                {
                    Debug.LogError(string.Format("npc id is repeated , the id is {0}", tmp.id));
                    continue;
                }
                else
                {
                    _npcFromScreenMap.Add(tmp.id, tmp.sceneId);
                }
            }
        }
        // Runs on every SetUp call, not only the first.
        _model.Start();
    }

    public List<Mission> GetNpcMissionList(Npc npc)
    {
        List<Mission> o;
        // Returns null when the NPC has no missions; throws if SetUp has not yet built the table.
        _npcDict.TryGetValue(npc.id, out o);
        return o;
    }

    public MissionModel GetMinssionModel()
    {
        return _model;
    }

    public SceneMap GetMissionFromScene(int npcId)
    {

        // The indexer throws KeyNotFoundException for an NPC id missing from the NPC data.
        int fromMapId = _npcFromScreenMap[npcId];

        return DataCache.getDtoByCls<SceneMap>(fromMapId);
    }

    #region give mission
    private CallBackGiveUpMission _callBackGiveUpMission;
    private PlayerMissionDto _giveMission;
    /// <summary>
    /// Drops a mission on the server; the dto and optional callback are kept in fields for
    /// GiveMissionSuccessed, so a second call before the response replaces them. No error handler
    /// is passed here.
    /// </summary>
    public void GiveMission(PlayerMissionDto missionDto, CallBackGiveUpMission _backForGivUp = null)
    {
        _callBackGiveUpMission = _backForGivUp;
        _giveMission = missionDto;
        ServiceRequestAction.requestServer(MissionService.drop(_giveMission.missionId), string.Empty, GiveMissionSuccessed);

    }

    private void GiveMissionSuccessed(GeneralResponse e)
    {
        TipManager.AddYellowTip(I18nMessagesManager.gettext("放弃任务 ") + _giveMission.mission.name);
        AudioManager.Instance.PlaySound("sound_character/sound_task_03");

        if (_giveMission.mission is CycleMission)
        {
            //循环任务重置循环任务类型的完成次数
            MissionManager.Instance.GetMinssionModel().CleanCycleProgress((_giveMission.mission as CycleMission).cycleMissionTypeId);
        }

        // The mission is removed from the model and from the path finder's chosen mission before
        // the field is cleared and the callback runs.
        _model.RemoveMission(_giveMission.missionId);
        MissionGuidePathFinder.Instance.ClearPlayerChoseMissionDto(_giveMission);
        _giveMission = null;
        if (_callBackGiveUpMission != null)
            _callBackGiveUpMission();
    }
    #endregion
    #region accept give mission
    private bool _plotMission;
    public void AcceptMission(PlayerMissionDto mission, bool plotMission = false)
    {
        // A null dto is logged and ignored.
        if(null == mission)
        {
            GameDebuger.Log("MissionManger.cs:Line 123, mission == null");
            return;
        }
        _plotMission = plotMission;
        // Kept for OnAcceptMissionSuccess, which merges the server reply into this same dto
        // object.
        acceptMission = mission;

        ServiceRequestAction.requestServer(MissionService.accept(mission.missionId), I18nMessagesManager.gettext("接受任务"), OnAcceptMissionSuccess, MissionError);
    }
    public void AcceptMission(int missionId, bool plotMission = false)
    {
        _plotMission = plotMission;
        // With only an id there is no local dto, so the success handler builds the entry from the
        // server reply alone.
        acceptMission = null;

        ServiceRequestAction.requestServer(MissionService.accept(missionId), I18nMessagesManager.gettext("接受任务"), OnAcceptMissionSuccess, MissionError);
    }

    PlayerMissionDto acceptMission;
    private void OnAcceptMissionSuccess(GeneralResponse e)
    {
        AccetMissionSuccessed(acceptMission, e as PlayerMissionDto);
    }

    /// <summary>
    /// Also called directly from SubmitMissionFinish; mission is the local dto or null, dto is the
    /// server's, and the merged result is stored through the model.
    /// </summary>
    public void AccetMissionSuccessed(PlayerMissionDto mission, PlayerMissionDto dto)
    {
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("接受任务"), dto.mission.name);
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("领取任务_") + dto.mission.id);

        AudioManager.Instance.PlaySound("sound_character/sound_task_01");

        if (_plotMission)
            SceneStoryManager.Instance.FinishPlotMission();

        // With no local dto the server dto is used as is; otherwise only status is copied, and
        // submit conditions and completions are copied always for cycle missions and for other
        // missions only when the local condition list is empty.
        if (null == mission)
            mission = dto;
        else
        {
            mission.status = dto.status;
            if (mission.mission is CycleMission)
            {
                mission.mission.submitConditions.submitConditionArray = dto.completions.submitConditionArray;
                mission.completions = dto.completions;
            }
            else if (mission.mission.submitConditions.submitConditionArray.Count == 0)
            {
                mission.mission.submitConditions.submitConditionArray = dto.completions.submitConditionArray;
                mission.completions = dto.completions;
            }

        }

        MissionManager.Instance.GetMinssionModel().JudgeForgeMissionDto(mission);
        MissionManager.Instance.GetMinssionModel().UpdateMission(mission);

        ProxyQuestionModule.MissionAcceptTips(mission.mission.name);
        _model.JudgeForgeMissionDto(mission);
        SceneStoryManager.Instance.TriggerStory(2, mission.missionId);
        GuideManager.Instance.ActiveGuide(GuideManager.ActiveType_AcceptMission, mission.missionId.ToString());

        // Reads the acceptMission field, not the mission parameter, so this runs only for an
        // accept started with a dto whose mission type is 3.
        if (acceptMission != null && acceptMission.mission != null && acceptMission.mission.type == 3)
        {
            MissionGuidePathFinder.Instance.FindMissionDtoNpc(acceptMission);
            MissionGuidePathFinder.Instance.UpdateMissioGuide(acceptMission);
        }
        // Cleared so a later accept by id does not reuse this dto.
        acceptMission = null;
    }

    /// <summary>
    /// Shared error handler for both accept and submit requests.
    /// </summary>
    private void MissionError(ErrorResponse e)
    {
        MissionManager.Instance.GetMinssionModel().MissionError();
        TipManager.AddRedTip(e.message);
        SceneStoryManager.Instance.CheckExitStoryMode();
    }
    #endregion

    #region submitMission
    private PlayerMissionDto submitMission;
    private PlayerMissionDto _SubmitSuccessMission;
    private PlayerMissionDto _acceptMissionAfterSubmitSuccess;
    public void SubmitMission(PlayerMissionDto mission, bool plotMission = false)
    {
        // A null dto is ignored without a log.
        if (null == mission)
            return;
        _plotMission = plotMission;
        submitMission = mission;
        ServiceRequestAction.requestServer(MissionService.submit(mission.missionId), I18nMessagesManager.gettext("提交任务"), OnSubmitMissionSuccessed, MissionError);
    }

    public void SubmitMissionSuccessed(PlayerMissionDto mission, SubmitRewards dto, PlayerMissionDto acceptMissionAfterSubmitSuccess = null)
    {
        #region umeng analytics
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("完成任务"), mission.mission.name);
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("提交任务_") + mission.mission.id);
        #endregion

        // Stored for SubmitMissionFinish, which may run later from the pet module's callback.
        _acceptMissionAfterSubmitSuccess = acceptMissionAfterSubmitSuccess;

        AudioManager.Instance.PlaySound("sound_character/sound_task_02");

        _SubmitSuccessMission = mission;

        if (_plotMission)
            SceneStoryManager.Instance.FinishPlotMission();

        if (mission.mission is CycleMission)
        {
            //循环任务次数+1
            MissionManager.Instance.GetMinssionModel().AddCycleProgress((mission.mission as CycleMission).cycleMissionTypeId);
        }

        // Status is set to 3 locally before the model update.
        mission.status = 3;
        MissionGuidePathFinder.Instance.ClearPlayerChoseMissionDto(mission);
        MissionManager.Instance.GetMinssionModel().UpdateMission(mission);

        MissionManager.instance.GetMinssionModel().VirtualAndGetTrunkMissionDto();

        ProxyQuestionModule.MissionCompletesTips(mission.mission.name);

        // Player gender 1 receives maleRewardArray; any other value receives rewardArray.
        if (PlayerModel.Instance.GetPlayer().gender == 1)
        {
            AppUtils.GetItemDtos(dto.maleRewardArray);
        }
        else
        {
            AppUtils.GetItemDtos(dto.rewardArray);
        }

        // When a pet is rewarded, SubmitMissionFinish runs as the pet module's callback instead of
        // right away.
        if (dto.pet != null)
        {
            ProxyPetGetModule.OpenAndStart(dto.pet, SubmitMissionFinish);
        }
        else
        {
            SubmitMissionFinish();
        }

    }

    void CheckTrunkMissionWhenAcceptMission(PlayerMissionDto missionDto_)
    {
        if (missionDto_.mission.type == 1)
        {
            _model.UpdatePlayerTrunkMissionDto(missionDto_);
        }
    }

    /// <summary>
    /// Needs _SubmitSuccessMission set by SubmitMissionSuccessed. A follow-up accept dto takes
    /// priority and is merged into the model's existing dto for that mission when one exists;
    /// otherwise the next chained mission is requested only if the player's grade reaches its
    /// minimum, e.g. grade 20 against a minimum of 25 skips it.
    /// </summary>
    void SubmitMissionFinish()
    {
        SceneStoryManager.Instance.TriggerStory(3, _SubmitSuccessMission.missionId);
        GuideManager.Instance.ActiveGuide(GuideManager.ActiveType_SubmitMission, _SubmitSuccessMission.missionId.ToString());

        if (_acceptMissionAfterSubmitSuccess != null)
        {
            PlayerMissionDto pmd = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(_acceptMissionAfterSubmitSuccess.missionId);
            if (pmd == null)
            {
                MissionManager.Instance.AccetMissionSuccessed(null, _acceptMissionAfterSubmitSuccess);
            }
            else
            {
                MissionManager.Instance.AccetMissionSuccessed(pmd, _acceptMissionAfterSubmitSuccess);
            }

            _acceptMissionAfterSubmitSuccess = null;
        }
        else if (_SubmitSuccessMission.mission.nextMissionId > 0)
        {
            Mission myMission = _SubmitSuccessMission.mission.nextMission;
            int acceptMissionMinGrade = MissionModel.GetAcceptMissionMinGrade(myMission);
            if (PlayerModel.Instance.GetPlayer().grade >= acceptMissionMinGrade)
            {
                MissionManager.Instance.AcceptMission(_SubmitSuccessMission.mission.nextMissionId);
            }
        }
        // Clearing here also clears submitMission, the field OnSubmitMissionSuccessed reads.
        _SubmitSuccessMission = null;
        submitMission = null;

    }

    /// <summary>
    /// Starts the follow-up accept before applying the submit: for a type 3 mission whose accept
    /// NPC is an NpcCycleMission it asks that NPC for acceptable missions and accepts the first
    /// one; otherwise it accepts the mission the story system ties to this submission, unless that
    /// returns 0.
    /// </summary>
    void OnSubmitMissionSuccessed(GeneralResponse e)
    {
        bool submitPlot = _plotMission;
        if (submitMission.mission.type == 3)
        {
            Npc npc = submitMission.mission.acceptNpc;
            if (npc is NpcCycleMission)
            {
                ServiceRequestAction.requestServer(SceneService.talk(npc.id), string.Empty, response =>
                {
                    NpcTalkDto npcTalkDto = response as NpcTalkDto;

                    //循环任务 获取下一个任务
                    if (npcTalkDto.acceptables != null && npcTalkDto.acceptables.Count > 0)
                    {
                        PlayerMissionDto hahaPMD = npcTalkDto.acceptables[0];
                        AcceptMission(hahaPMD);
                    }
                });
            }
        }
        else
        {
            int storyAccept = SceneStoryManager.Instance.GetStoryAcceptMission(submitMission.missionId);
            if (storyAccept != 0)
                AcceptMission(storyAccept);
        }
        // AcceptMission above may have overwritten _plotMission; the submit's own flag is restored
        // for SubmitMissionSuccessed, then the accept's flag is put back only if _plotMission is
        // still set afterwards, and whichever value remains is what the accept's success handler
        // reads.
        bool acceptPlot = _plotMission;
        _plotMission = submitPlot;
        SubmitMissionSuccessed(submitMission, (e as SubmitRewards));
        if (_plotMission)
            _plotMission = acceptPlot;
    }
    #endregion

    #region UpdateNpc Mission state

    Dictionary<int, GameObject> npcObjDic ;
    Dictionary<int, GameObject> npcMissionMarkDic ;
    List<GameObject> npcNameLblList ;
    Dictionary<int, GameObject> npcDialogueBubbleDic ;
    public void SetNpcMissionMark(int id, GameObject go)
    {
        // The first registration for an NPC id wins; later ones are ignored.
        if (!npcMissionMarkDic.ContainsKey(id))
        {
            npcMissionMarkDic.Add(id, go);
        }
    }
    /// <summary>
    /// Returns the live dictionary, so callers see and can change the shared state.
    /// </summary>
    public Dictionary<int, GameObject> GetNpcMissionMark()
    {
        return npcMissionMarkDic;
    }
    public void SetNpcNameLblList(GameObject nameLblObj)
    {
        // Labels registered during NPC dialogue mode start hidden; duplicates are not filtered.
        if (NPCDialogue.IsNpcDialogueMode) nameLblObj.SetActive(false);
        npcNameLblList.Add(nameLblObj);
    }
    public List<GameObject> GetNpcNameLblList()
    {
        return npcNameLblList;
    }
    public void SetNpcDialogueBubbleDic(int npcId, GameObject npcDialogueBubble)
    {
        if (!npcDialogueBubbleDic.ContainsKey(npcId))
        {
            npcDialogueBubbleDic.Add(npcId, npcDialogueBubble);
        }
    }
    public Dictionary<int, GameObject> GetNpcDialogueBubbleDic()
    {
        return npcDialogueBubbleDic;
    }
    #endregion



}
