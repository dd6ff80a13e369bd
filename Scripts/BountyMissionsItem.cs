/*
 * Drives one row of a bounty mission list built with NGUI. SetData stores the player's mission
 * record and two callbacks, colours the mission name by reward level, then calls SetStartState.
 * SetStartState maps the record's status to the star row, the state label or sprite and the single
 * action button. SetImmedFinishedBtn points that button at one of three private handlers, each of
 * which sends a server request. Their success handlers update the shared record's status, rerun
 * SetStartState and report the new status through the mission-button callback, while clicking the
 * row itself reports the row through the select callback.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.player.data;

public class BountyMissionsItem : MonoBehaviour
{
    public UILabel contentLbl;
    public UILabel stateLbl;
    public UISprite stateSprite;
    public UITable startTable;

    public UIButtonMessage immedFinishBtn;
    public UILabel immedFinishBtnLbl;

    public UISprite selectSprite;

    public delegate void CallBackSelectItem(BountyMissionsItem item);
    /// <summary>
    /// Invoked from OnClick with this row; while it is null, clicks on the row do nothing.
    /// </summary>
    public CallBackSelectItem _callBackSelectItem;

    public delegate void CallBackOnClickMissionBtn(int missionState);
    /// <summary>
    /// Receives the record's status after an accept, submit or auto-finish request succeeds.
    /// </summary>
    public CallBackOnClickMissionBtn _callBackMissionBtn;

    /// <summary>
    /// Record shared by every handler. Its status field picks the row's look in SetStartState: 0
    /// offers accept, 1 is in progress, 2 offers the reward and 3 is finished.
    /// </summary>
    public PlayerCycleRefreshMissonDto _playerCycleRefreshMissonDto;

    /// <summary>
    /// Star instances created under startTable, reused across calls. The list only grows; stars
    /// beyond the current level are hidden, not destroyed.
    /// </summary>
    private List<GameObject> startList;
    private GameObject startPrefab;

    private void Awake()
    {
        // Loaded once per row as the template that NGUITools.AddChild clones for each new star.
        startPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/BountyMissionsPrefab/StarPrefab") as GameObject;
        startList = new List<GameObject>();
    }

    public void SetData(PlayerCycleRefreshMissonDto playerCycleRefreshMissonDto, CallBackSelectItem item, CallBackOnClickMissionBtn callBackOnClickMissionBtn)
    {
        // A null record leaves the previous record, callbacks and labels untouched.
        if (playerCycleRefreshMissonDto == null)
            return;

        _playerCycleRefreshMissonDto = playerCycleRefreshMissonDto;

        _callBackSelectItem = item;
        _callBackMissionBtn = callBackOnClickMissionBtn;

        // Both lookups must succeed before anything is drawn. If either fails, the record and
        // callbacks are already stored but the labels keep their old text.
        CycleRefreshRewardLevel cycleRefreshRewardLevel = DataCache.getDtoByCls<CycleRefreshRewardLevel>(_playerCycleRefreshMissonDto.rewardLevel);

        if (cycleRefreshRewardLevel == null)
            return;

        Mission mission = DataCache.getDtoByCls<Mission>(_playerCycleRefreshMissonDto.missionId);

        if (mission == null)
            return;
        // The name colour is an NGUI [rrggbb] tag chosen by reward level. Level 1 is ffffff, 2 is
        // 62cc67 and 3 is 00b7e8; any other level, including 0, is e864b7. For example, level 3
        // gives "[00b7e8]" followed by the name.
        string color1 = "ffffff";
        if (cycleRefreshRewardLevel.level == 1)
        {
            color1 = "ffffff";
        }
        else if (cycleRefreshRewardLevel.level == 2)
        {
            color1 = "62cc67";
        }
        else if (cycleRefreshRewardLevel.level == 3)
        {
            color1 = "00b7e8";
        }
        else
        {
            color1 = "e864b7";
        }
        contentLbl.text = "[" + color1 + "]" + mission.name;
        SetStartState();
    }

    public void SetStartState()
    {
        // Looks the reward level up again so that the success handlers can call this alone after
        // changing status. It returns without redrawing if the level is unknown.
        CycleRefreshRewardLevel cycleRefreshRewardLevel = DataCache.getDtoByCls<CycleRefreshRewardLevel>(_playerCycleRefreshMissonDto.rewardLevel);

        if (cycleRefreshRewardLevel == null)
            return;

        // A status outside 0 to 3 matches no case and leaves the row as it was.
        switch (_playerCycleRefreshMissonDto.status)
        {
            case 0:
                SetAboutMissionStartState(true, cycleRefreshRewardLevel);
                break;

            case 1:
                //进行中
                startTable.gameObject.SetActive(false);
                stateLbl.text = I18nMessagesManager.gettext("[3fe1f0]进行中");
                stateSprite.gameObject.SetActive(false);

                immedFinishBtn.gameObject.SetActive(true);
                // Rebinding makes the button's next click call ImmedFinishMissionBtn.
                SetImmedFinishedBtn("ImmedFinishMissionBtn", I18nMessagesManager.gettext("立即完成"));
                break;

            case 2:
                //提交状态
                startTable.gameObject.SetActive(false);

                stateLbl.text = string.Empty;
                stateSprite.gameObject.SetActive(true);
                // Ready to submit: a sprite replaces the text, and the button now claims the
                // reward through GetRewardBtn.
                stateSprite.spriteName = "submited";

                immedFinishBtn.gameObject.SetActive(true);
                SetImmedFinishedBtn("GetRewardBtn", I18nMessagesManager.gettext("领取奖励"));
                break;

            case 3:
                //已完成
                startTable.gameObject.SetActive(false);

                stateLbl.text = string.Empty;
                stateSprite.gameObject.SetActive(true);
                stateSprite.spriteName = "finished";

                // Finished rows have no action left.
                immedFinishBtn.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Shows one star per reward level, reusing pooled stars before cloning new ones.
    /// </summary>
    private void SetAboutMissionStartState(bool showStart, CycleRefreshRewardLevel cycleRefreshRewardLevel)
    {
        startTable.gameObject.SetActive(showStart);
        immedFinishBtn.gameObject.SetActive(showStart);
        SetImmedFinishedBtn("GetMissionBtn", I18nMessagesManager.gettext("接受任务"));

        if (showStart)
        {
            // Example: with 2 stars pooled and level 4, the first loop re-enables stars 0 and 1
            // and clones stars 2 and 3. With 4 pooled and level 2, the second loop shows stars 0
            // and 1 and hides 2 and 3.
            if (cycleRefreshRewardLevel.level > startList.Count)
            {
                for (int i = 0; i < cycleRefreshRewardLevel.level; i++)
                {
                    if (i < startList.Count)
                    {
                        startList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        GameObject starInstance = NGUITools.AddChild(startTable.gameObject, startPrefab);
                        starInstance.GetComponent<UISprite>().MakePixelPerfect();

                        startList.Add(starInstance);
                    }
                }
            }
            else
            {
                for (int j = 0; j < startList.Count; j++)
                {
                    if (j < cycleRefreshRewardLevel.level)
                    {
                        startList[j].gameObject.SetActive(true);
                    }
                    else
                    {
                        startList[j].gameObject.SetActive(false);
                    }
                }
            }

            // Makes the UITable lay out the stars that were shown, hidden or added.
            startTable.repositionNow = true;

            stateLbl.text = string.Empty;
            stateSprite.gameObject.SetActive(false);
        }
    }

    private void SetImmedFinishedBtn(string functionName, string btnLblStr)
    {
        // UIButtonMessage sends functionName to target, so the string must match a handler name on
        // this class exactly.
        immedFinishBtn.functionName = functionName;
        immedFinishBtn.target = gameObject;
        immedFinishBtnLbl.text = btnLblStr;
    }

    /// <summary>
    /// Called by NGUI when the row's collider is clicked.
    /// </summary>
    private void OnClick()
    {
        if (_callBackSelectItem != null)
            _callBackSelectItem(this);
    }

    #region 立即完成

    //一键（自动）提交
    private void ImmedFinishMissionBtn()
    {
        // The gold cost comes from the mission object held on the record, not from the Mission
        // looked up in SetData.
        int needGold = _playerCycleRefreshMissonDto.mission.autoSubmitGold;

        // With too little gold, no request is sent. A recharge confirmation opens instead, and its
        // window id is stored on ProxyMainPremiusView.
        if (PlayerModel.Instance.GetPlayer().wealth.gold < needGold)
        {
            string str = I18nMessagesManager.gettext("需要") + needGold + I18nMessagesManager.gettext("元宝,您的元宝数量不足，是否立即进行充值？");

            ProxyMainPremiusView.premiumsWindowId = WindowManager.openConfirmWindowUserDefault(str, I18nMessagesManager.gettext("充值"), delegate(){
            
                ProxyPayModule.Open(-23);
            }, I18nMessagesManager.gettext("稍后再说"), null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false, null);
        } 
        else
        {
            // Once the don't-ask-again flag is set, the confirmation is skipped and the request is
            // sent directly.
            if (GameTempDateManager.Instance._IsUseGoldForImmedFinishMission)
            {
                ServiceRequestAction.requestServer(com.obrevel.xy.services.MissionService.autoFinish(_playerCycleRefreshMissonDto.missionId),
                    "AutoFinishMission", AutoFinishMissionSuccess, AutoFinishMissionFail);
            }
            else
            {
                WindowManager.openConfirmCheckBoxWindowUserDefault(I18nMessagesManager.gettext("一键提交任务需要消耗") + needGold + I18nMessagesManager.gettext("元宝，是否继续"),
                    I18nMessagesManager.gettext("确定"), delegate()
                    {
                        ServiceRequestAction.requestServer(com.obrevel.xy.services.MissionService.autoFinish(_playerCycleRefreshMissonDto.missionId),
                            "AutoFinishMission", AutoFinishMissionSuccess, AutoFinishMissionFail);
                    }, I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"), delegate(bool b)
                    {
                        // Stores the checkbox value so that later clicks either skip or show this
                        // confirmation.
                        GameTempDateManager.Instance._IsUseGoldForImmedFinishMission = b;
                    }, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
            }
        }
    }

    private void AutoFinishMissionSuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        // Status is set locally to 3 rather than read from the response.
        _playerCycleRefreshMissonDto.status = 3;
        SetStartState();

        CallBackOnMissionBtn();

        // Cycle progress is counted under the cycle type id of the record's mission.
        MissionManager.Instance.GetMinssionModel().AddCycleProgress((_playerCycleRefreshMissonDto.mission as CycleMission).cycleMissionTypeId);

        // Pet experience for this reward level comes from BountyMissionsInfoView.
        PlayerModel.Instance.AddPetExp(BountyMissionsInfoView.GetExpInMissionForCycle(_playerCycleRefreshMissonDto.rewardLevel), null);
    }

    private void AutoFinishMissionFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    #endregion

    #region 接任务
    //接任务
    private void GetMissionBtn() 
    {
        ServiceRequestAction.requestServer(com.obrevel.xy.services.MissionService.accept(_playerCycleRefreshMissonDto.missionId),
            "AcceptMission", AcceptMissionSuccess, AcceptMissionFail);
    }

    private void AcceptMissionSuccess(cn.gecko.broadcast.GeneralResponse e) 
    {
        // Only a PlayerMissionDto reply is applied; any other response type changes nothing.
        com.obrevel.xy.modules.mission.dto.PlayerMissionDto playerMissionDto = e as com.obrevel.xy.modules.mission.dto.PlayerMissionDto;

        if (playerMissionDto == null)
            return;

        // The reply's mission, completions and id replace the record's own, and status becomes 1,
        // which is in progress.
        playerMissionDto.status = 1;
        _playerCycleRefreshMissonDto.status = 1;
        _playerCycleRefreshMissonDto.mission = playerMissionDto.mission;
        _playerCycleRefreshMissonDto.completions = playerMissionDto.completions;
        _playerCycleRefreshMissonDto.missionId = playerMissionDto.missionId;

        // For cycle missions, the submit conditions are always taken from the reply. For other
        // missions they are taken only when the mission has none yet.
        if (_playerCycleRefreshMissonDto.mission is CycleMission)
        {
            _playerCycleRefreshMissonDto.mission.submitConditions.submitConditionArray = playerMissionDto.completions.submitConditionArray;
            _playerCycleRefreshMissonDto.completions = playerMissionDto.completions;
        }
        else
        {
            if (_playerCycleRefreshMissonDto.mission.submitConditions.submitConditionArray.Count == 0)
            {
                _playerCycleRefreshMissonDto.mission.submitConditions.submitConditionArray = playerMissionDto.completions.submitConditionArray;
                _playerCycleRefreshMissonDto.completions = playerMissionDto.completions;
            }
        }

        // Redraws and notifies first, then pushes the updated record into the mission model.
        SetStartState();
        CallBackOnMissionBtn();

        MissionManager.Instance.GetMinssionModel().ReSetMissionDto(_playerCycleRefreshMissonDto);
    }

    private void AcceptMissionFail(cn.gecko.broadcast.ErrorResponse e) 
    {
        TipManager.AddRedTip(e.message);
    }
    #endregion

    #region 提交任务
    //提交任务
    private void GetRewardBtn() 
    {
        ServiceRequestAction.requestServer(com.obrevel.xy.services.MissionService.submit(_playerCycleRefreshMissonDto.missionId),
            "SumbitMission", SumbitMissionSuccess, SumbitMissionFail);
    }

    private void SumbitMissionSuccess(cn.gecko.broadcast.GeneralResponse e) 
    {
        com.obrevel.xy.modules.mission.data.SubmitRewards submitRewards = e as com.obrevel.xy.modules.mission.data.SubmitRewards;

        immedFinishBtn.gameObject.SetActive(false);

        // Status 3 also hides the button again inside SetStartState.
        _playerCycleRefreshMissonDto.status = 3;
        SetStartState();
        CallBackOnMissionBtn();

        MissionManager.Instance.GetMinssionModel().AddCycleProgress((_playerCycleRefreshMissonDto.mission as CycleMission).cycleMissionTypeId);

        // Progress is recorded even when the reply is not SubmitRewards. Only the reward display
        // is skipped in that case.
        if (submitRewards == null)
            return;

        // Gender 0 shows rewardArray and gender 1 shows maleRewardArray; any other value shows no
        // rewards.
        if (PlayerModel.Instance.GetPlayer().gender == 0)
            AppUtils.GetItemDtos(submitRewards.rewardArray, true);
        else if (PlayerModel.Instance.GetPlayer().gender == 1)
            AppUtils.GetItemDtos(submitRewards.maleRewardArray, true);
    }

    private void SumbitMissionFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }
    #endregion

    //设置选择后的状态
    public void SetSelect(bool b) 
    {
        // Rows without a selection sprite ignore selection changes.
        if (selectSprite == null)
            return;

        selectSprite.gameObject.SetActive(b);
    }

    //回调MissionBtn
    private void CallBackOnMissionBtn() 
    {
        // Reports the current status, for example 1 after accept or 3 after a submit or
        // auto-finish.
        if (_callBackMissionBtn != null)
            _callBackMissionBtn(_playerCycleRefreshMissonDto.status);
    }
}
