/*
 * Drives a panel of cycle-refresh bounty missions. SetData takes a CycleRefreshMissonDto from the
 * server, rebuilds pooled mission rows and starts a countdown to the next refresh. It then enables
 * or disables the claim-reward and refresh buttons by comparing overCount with the model's
 * maximum. Selecting a row fills the reward grid and the experience and silver labels, which are
 * derived from the player's grade. Mission-model and player-upgrade events are subscribed in Start
 * and removed in OnDestroy. Handlers that read _cycleRefreshMissonDto assume SetData has already
 * run.
 */
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;

public class BountyMissionsInfoView : MonoBehaviour
{
    /// <summary>
    /// Resource paths loaded in Awake; each prefab is a template cloned once per row or reward
    /// entry.
    /// </summary>
    private const string missionItemAddress = "Prefabs/Module/BountyMissionsPrefab/BountyMissionsItem";
    private const string showItemAddress = "Prefabs/Module/ShowItemPanel/ShowItemPrefab";

    private GameObject missionItemPrefab;
    private GameObject showItemPrefab;
    public UILabel countLbl;
    public UILabel refreshTimeLbl;
    public UILabel expLbl;
    public UILabel sliverLbl;
    public UITable missionItemTable;
    public UITable rewardTable;
    public ShowItemTipController showTip;
    public UIButton giveUpBtn;
    public GameObject effectObj;

    public UIButton awardBtn;
    public UIButton refreshBtn;

    /// <summary>
    /// Rows created so far. They are reused and hidden, never destroyed, so the count equals the
    /// largest mission list seen.
    /// </summary>
    private List<BountyMissionsItem> _missionItemList = new List<BountyMissionsItem>();
    /// <summary>
    /// Currently selected row; SetRightBtnState and the give-up handlers act on it.
    /// </summary>
    private BountyMissionsItem _bountyMissionItem;
    /// <summary>
    /// Latest panel state. overCount is also raised locally when a mission reaches PREPARE_REWARD,
    /// without a server round trip.
    /// </summary>
    private CycleRefreshMissonDto _cycleRefreshMissonDto;
    private ShowItemPrefabController _showItemPrefabController;

    /// <summary>
    /// Created lazily in SetReward and reused with the same grow-or-hide scheme as
    /// _missionItemList.
    /// </summary>
    private List<ShowItemPrefabController> showItemList;

    private List<PlayerCycleRefreshMissonDto> _tempCycleRefresMissDtoList = new List<PlayerCycleRefreshMissonDto>();

    private void Awake()
    {
        // Loading here makes the templates available before SetMissionItem or SetReward clones
        // them.
        missionItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(missionItemAddress) as GameObject;
        showItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(showItemAddress) as GameObject;
    }

    private void Start()
    {
        // OnDestroy removes these handlers with equal delegates; delegate removal matches by
        // target and method.
        MissionManager.Instance.GetMinssionModel().callMissionUpdate += new MissionModel.Event_Mission_Update(MissionUpdate);
        PlayerModel.Instance.OnPlayerUpgrade += new PlayerModel.OnPlayerUpgradeDelegate(OnPlayerUpgrade);
    }

    private void OnPlayerUpgrade(XYPlayerDto dto)
    {
        // A level-up changes grade-based rewards, so the whole panel state is re-fetched. A
        // response that is not a CycleRefreshMissonDto is ignored.
        ServiceRequestAction.requestServer(MissionService.openCycleRefresh(), "openCycleRefresh", (e) =>
        {
            CycleRefreshMissonDto dto2 = e as CycleRefreshMissonDto;
            if (dto2 == null)
            {
                return;
            }

            this.SetData(dto2);
        });
    }

    /// <summary>
    /// Order matters: rows are rebuilt and the first one selected, then the award state, then the
    /// refresh button. The argument must not be null, since its missions field is read at once.
    /// </summary>
    public void SetData(CycleRefreshMissonDto cycleRefreshMissonDto)
    {
        _cycleRefreshMissonDto = cycleRefreshMissonDto;
        SetMissionItem(_cycleRefreshMissonDto.missions);
        JudgeRewarded();
        JudgeRefreshBtn();
    }

    /// <summary>
    /// Three outcomes. Already rewarded turns the award off. Not rewarded with overCount at or
    /// above the maximum turns the award and effect on and greys refresh. Otherwise the award is
    /// off. Example: maximum 10, overCount 10, rewarded false, so the award is enabled.
    /// </summary>
    private void JudgeRewarded()
    {
        if (_cycleRefreshMissonDto.rewarded == true)
        {
            SetAwardBtnAndEffect(false);
        }
        else
        {
            if (_cycleRefreshMissonDto.overCount >= MissionManager.Instance.GetMinssionModel().GetCycleRefreshMissionMaxCount())
            {
                SetAwardBtnAndEffect(true);
                if (refreshBtn != null)
                {
                    // Disabling UIButtonMessage stops the click message; JudgeRefreshBtn then also
                    // disables the collider under the same condition.
                    refreshBtn.GetComponent<UIButtonMessage>().enabled = false;
                    refreshBtn.UpdateColor(false, true);
                }
            }
            else
            {
                SetAwardBtnAndEffect(false);
            }
        }

    }

    /// <summary>
    /// Example: maximum 10, overCount 7, so the collider is enabled with normal tint; at 10 it is
    /// disabled and greyed.
    /// </summary>
    private void JudgeRefreshBtn()
    {
        if (refreshBtn == null)
        {
            return;
        }

        if (_cycleRefreshMissonDto.overCount >= MissionManager.Instance.GetMinssionModel().GetCycleRefreshMissionMaxCount())
        {
            refreshBtn.GetComponent<BoxCollider>().enabled = false;
            refreshBtn.UpdateColor(false, true);
        }

        else
        {
            refreshBtn.GetComponent<BoxCollider>().enabled = true;
            refreshBtn.UpdateColor(true, true);
        }
    }

    /// <summary>
    /// One flag drives the effect's visibility, the award button's collider (clickability) and its
    /// tint together.
    /// </summary>
    private void SetAwardBtnAndEffect(bool b)
    {
        effectObj.SetActive(b);
        awardBtn.GetComponent<BoxCollider>().enabled = b;
        awardBtn.UpdateColor(b, true);
    }

    /// <summary>
    /// Example: 3 rows and 5 missions refills rows 0–2 and clones 2 more under missionItemTable. A
    /// later list of 2 refills rows 0–1 and hides rows 2–4. A null or empty list returns early and
    /// leaves the rows, labels and countdown as they were.
    /// </summary>
    private void SetMissionItem(List<PlayerCycleRefreshMissonDto> missions)
    {
        if (missions == null || missions.Count == 0)
        {
            return;
        }

        if (_missionItemList.Count < missions.Count)
        {
            for (int i = 0; i < missions.Count; i++)
            {
                if (i < _missionItemList.Count)
                {
                    _missionItemList[i].gameObject.SetActive(true);
                    _missionItemList[i].SetData(missions[i], new BountyMissionsItem.CallBackSelectItem(CallBackSelectMissionItem), new BountyMissionsItem.CallBackOnClickMissionBtn(CallBackOnClickMissionBtn));
                    _missionItemList[i].gameObject.name = missions[i].orderId.ToString();
                }
                else
                {
                    GameObject itemObj = NGUITools.AddChild(missionItemTable.gameObject, missionItemPrefab);
                    itemObj.GetComponent<BountyMissionsItem>().SetData(missions[i], new BountyMissionsItem.CallBackSelectItem(CallBackSelectMissionItem), new BountyMissionsItem.CallBackOnClickMissionBtn(CallBackOnClickMissionBtn));
                    itemObj.name = missions[i].orderId.ToString();
                    _missionItemList.Add(itemObj.GetComponent<BountyMissionsItem>());
                }
            }
        }
        else
        {
            for (int i = 0; i < _missionItemList.Count; i++)
            {
                if (i < missions.Count)
                {
                    _missionItemList[i].gameObject.SetActive(true);
                    _missionItemList[i].SetData(missions[i], new BountyMissionsItem.CallBackSelectItem(CallBackSelectMissionItem), new BountyMissionsItem.CallBackOnClickMissionBtn(CallBackOnClickMissionBtn));
                    _missionItemList[i].gameObject.name = missions[i].orderId.ToString();
                }
                else
                {
                    _missionItemList[i].gameObject.SetActive(false);
                }
            }
        }

        // Asks the UITable to lay out its children again on its next update, picking up added or
        // hidden rows.
        missionItemTable.repositionNow = true;

        // Shows a prefix followed by overCount/maximum, for example 3/10.
        countLbl.text = I18nMessagesManager.gettext("[549686]揭榜次数：[-] ") + _cycleRefreshMissonDto.overCount + "/" + MissionManager.Instance.GetMinssionModel().GetCycleRefreshMissionMaxCount();
        if (_cycleRefreshMissonDto.remainRefreshTimes > 0)
        {
            // The same key is used for every call, and OnDestroy cancels by it. UpdateTime treats
            // the remaining value as milliseconds.
            CoolDownManager.Instance.SetupCoolDown("cycleRefreshMissionDto", _cycleRefreshMissonDto.remainRefreshTimes, new CoolDownManager.CoolDownTask.OnUpdate(this.UpdateTime), new CoolDownManager.CoolDownTask.OnFinished(this.WhenFinish));
        }
        else
        {
            refreshTimeLbl.text = string.Empty;
        }

        // Row 0 is always active here because missions is non-empty. Selecting it refreshes the
        // rewards, labels and give-up button after every rebuild.
        if (_missionItemList.Count > 0)
        {
            CallBackSelectMissionItem(_missionItemList[0]);
        }
    }

    private void UpdateTime(long remainTime)
    {
        // Example: 3,723,000 ms gives 01:02:03. Only the Hours component is used, so 25 hours
        // shows as 01:00:00.
        TimeSpan span = TimeSpan.FromMilliseconds(remainTime);
        refreshTimeLbl.text = string.Format("{0:D2}:{1:D2}:{2:D2}", span.Hours, span.Minutes, span.Seconds);
    }

    /// <summary>
    /// The countdown has ended: clear the label and re-fetch the panel state. A failure shows its
    /// message as a red tip.
    /// </summary>
    private void WhenFinish()
    {
        refreshTimeLbl.text = string.Empty;
        ServiceRequestAction.requestServer(MissionService.openCycleRefresh(), "openCycleRefresh", (e) =>
            {
                CycleRefreshMissonDto dto = e as CycleRefreshMissonDto;
                this.SetData(dto);

            }, (e) =>
            {
                TipManager.AddRedTip(e.message);
            });
    }

    /// <summary>
    /// Deselects the previous row before selecting the new one. A null argument only clears the
    /// selection and hides the tip. Example: grade 30, expFactor1 100 and expFactor2 500 give 3,500
    /// experience. The silver label is left empty when its computed value is 0, which includes an
    /// unknown reward level.
    /// </summary>
    private void CallBackSelectMissionItem(BountyMissionsItem bountyMissionItem)
    {
        if (_bountyMissionItem != null)
        {
            _bountyMissionItem.SetSelect(false);
        }
        _bountyMissionItem = bountyMissionItem;
        if (_bountyMissionItem != null)
        {
            _bountyMissionItem.SetSelect(true);
            SetReward(bountyMissionItem._playerCycleRefreshMissonDto);
            SetRightBtnState();
            expLbl.text = I18nMessagesManager.gettext("[549686]经验: [-]") + GetExpInMissionForCycle(_bountyMissionItem._playerCycleRefreshMissonDto.rewardLevel);
            if (GetSliverInMissionForCycle(_bountyMissionItem._playerCycleRefreshMissonDto.rewardLevel) == 0)
            {
                sliverLbl.text = string.Empty;
            }
            else
            {
                sliverLbl.text = I18nMessagesManager.gettext("[549686]铜贝: [-]") + GetSliverInMissionForCycle(_bountyMissionItem._playerCycleRefreshMissonDto.rewardLevel);
            }
        }
        // An open item tip belongs to the previous reward grid, so it is hidden.
        OnClickHideShoItemTip();
    }

    /// <summary>
    /// missionState comes from a row's button. START hides give-up. PREPARE_REWARD hides give-up,
    /// counts one completion locally, pushes the DTO to the model and re-evaluates both buttons.
    /// Any other state shows give-up.
    /// </summary>
    private void CallBackOnClickMissionBtn(int missionState)
    {
        if ((MissionMisionItemStatus)missionState == MissionMisionItemStatus.START)
        {
            giveUpBtn.gameObject.SetActive(false);
        }
        else if ((MissionMisionItemStatus)missionState == MissionMisionItemStatus.PREPARE_REWARD)
        {
            giveUpBtn.gameObject.SetActive(false);
            _cycleRefreshMissonDto.overCount++;
            MissionManager.Instance.GetMinssionModel().UpdateCycleRefreshMissonDto(_cycleRefreshMissonDto);
            countLbl.text = I18nMessagesManager.gettext("[549686]揭榜次数：[-] ") + _cycleRefreshMissonDto.overCount + "/" + MissionManager.Instance.GetMinssionModel().GetCycleRefreshMissionMaxCount();
            JudgeRewarded();
            JudgeRefreshBtn();
        }
        else
        {
            giveUpBtn.gameObject.SetActive(true);
        }
        OnClickHideShoItemTip();
    }

    /// <summary>
    /// An unknown reward level returns and leaves the grid unchanged; an unknown item config hides
    /// every entry. itemCount is indexed in parallel with itemId, so it needs at least as many
    /// entries. Example: 2 entries and 4 items reuse 2 and clone 2.
    /// </summary>
    private void SetReward(PlayerCycleRefreshMissonDto missionDto)
    {

        if (showItemList == null)
        {
            showItemList = new List<ShowItemPrefabController>();
        }
        CycleRefreshRewardLevel o = DataCache.getDtoByCls<CycleRefreshRewardLevel>(missionDto.rewardLevel);
        if (o == null)
        {
            return;
        }

        ItemConfig dto = DataCache.getDtoByCls<ItemConfig>(o.itemConfigId);

        if (dto == null)
        {
            for (int i = 0; i < showItemList.Count; i++)
            {
                showItemList[i].gameObject.SetActive(false);
            }
            return;
        }
        if (dto.itemId.Count >= showItemList.Count)
        {
            for (int j = 0; j < dto.itemId.Count; j++)
            {
                if (j < showItemList.Count)
                {
                    showItemList[j].gameObject.SetActive(true);
                    showItemList[j].SetData(dto.itemId[j], dto.itemCount[j], new ShowItemPrefabController.CallBackSelectItem(this.CallBackSelectShowItem), null);
                }
                else
                {
                    GameObject obj2 = NGUITools.AddChild(rewardTable.gameObject, showItemPrefab);
                    obj2.GetComponent<ShowItemPrefabController>().SetData(dto.itemId[j], dto.itemCount[j], new ShowItemPrefabController.CallBackSelectItem(this.CallBackSelectShowItem), null);
                    showItemList.Add(obj2.GetComponent<ShowItemPrefabController>());
                }
            }
        }
        else
        {
            for (int i = 0; i < showItemList.Count; i++)
            {
                if (i < dto.itemId.Count)
                {
                    showItemList[i].gameObject.SetActive(true);
                    showItemList[i].SetData(dto.itemId[i], dto.itemCount[i], new ShowItemPrefabController.CallBackSelectItem(this.CallBackSelectShowItem), null);
                }
                else
                {
                    showItemList[i].gameObject.SetActive(false);
                }
            }
        }

        rewardTable.repositionNow = true;
    }

    /// <summary>
    /// Experience is grade × expFactor1 + expFactor2, or 0 when the reward level is not cached. The
    /// method is static but reads the current player's grade.
    /// </summary>
    public static int GetExpInMissionForCycle(int rewardLevel)
    {
        int exp = 0;
        var cyc = DataCache.getDtoByCls<CycleRefreshRewardLevel>(rewardLevel);
        if (cyc == null)
        {
            return exp;
        }
        exp = PlayerModel.Instance.GetPlayer().grade * cyc.expFactor1 + cyc.expFactor2;
        return exp;
    }

    /// <summary>
    /// Same formula as GetExpInMissionForCycle using the silver factors.
    /// </summary>
    public static int GetSliverInMissionForCycle(int rewardLevel)
    {
        int exp = 0;
        var cyc = DataCache.getDtoByCls<CycleRefreshRewardLevel>(rewardLevel);
        if (cyc == null)
        {
            return exp;
        }
        exp = PlayerModel.Instance.GetPlayer().grade * cyc.sliverFactor1 + cyc.sliverFactor2;
        return exp;
    }

    /// <summary>
    /// Reads _bountyMissionItem without a null check, relying on CallBackSelectMissionItem having
    /// checked it. Give-up is hidden for START or OVER and shown for every other status.
    /// </summary>
    private void SetRightBtnState()
    {
        if (giveUpBtn == null)
        {
            return;
        }
        if (_bountyMissionItem._playerCycleRefreshMissonDto.status == MissionState.START || _bountyMissionItem._playerCycleRefreshMissonDto.status == MissionState.OVER)
        {
            giveUpBtn.gameObject.SetActive(false);
        }
        else
        {
            giveUpBtn.gameObject.SetActive(true);
        }
    }

    private void CallBackSelectShowItem(ShowItemPrefabController showItemCotroller)
    {
        if (showTip != null)
        {
            showTip.gameObject.SetActive(true);
            // Places the tip 300 units left of and 50 units below the clicked item in local
            // coordinates.
            showTip.transform.localPosition = new Vector3(showItemCotroller.transform.localPosition.x - 300, showItemCotroller.transform.localPosition.y - 50, -2);
            showTip.SetData(showItemCotroller.generalItem);
        }
    }

    /// <summary>
    /// Checks run in order. Hide the tip. Block when CheckIsNotAllMissionInProgress is true.
    /// Compare gold with the configured cost, which defaults to 0, and offer recharge if it is
    /// short. Finally send the request directly, or after a confirm dialog unless its checkbox was
    /// previously set.
    /// </summary>
    private void RefreshBtn()
    {
        OnClickHideShoItemTip();

        if (CheckIsNotAllMissionInProgress())
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("所有任务正在进行中，无法进行刷新"));
            return;
        }

        // Example: cost 20 and gold 15 open the recharge prompt, and no refresh request is sent.
        if (PlayerModel.Instance.GetPlayer().wealth.gold < AppUtils.GetStaticConfigValue((int)StaticConfigIndex.CYC_RECFR_COST_GOLD, 0))
        {
            string infoStr = I18nMessagesManager.gettext("需要") + AppUtils.GetStaticConfigValue((int)StaticConfigIndex.CYC_RECFR_COST_GOLD, 0) + I18nMessagesManager.gettext("元宝,您的元宝数量不足，是否立即进行充值？");
            ProxyMainPremiusView.premiumsWindowId = WindowManager.openConfirmWindowUserDefault(infoStr, I18nMessagesManager.gettext("充值"), delegate()
            {
                ProxyPayModule.Open(VipDefine.ENTRANCE_TYPE_RECHARGE);
            }, I18nMessagesManager.gettext("稍后再说"));
            return;
        }

        if (GameTempDateManager.Instance._IsUseGoldForRefreshMission == true)
        {
            ServiceRequestAction.requestServer(MissionService.cycleRefresh(), "cycleRefresh", CycleRefreshSuccess, CycleRefresFail);
        }
        else
        {
            WindowManager.openConfirmCheckBoxWindowUserDefault(I18nMessagesManager.gettext("刷新任务需要消耗") + AppUtils.GetStaticConfigValue((int)StaticConfigIndex.CYC_RECFR_COST_GOLD, 0) + I18nMessagesManager.gettext("元宝"), I18nMessagesManager.gettext("确定"),
                delegate()
                {
                    ServiceRequestAction.requestServer(MissionService.cycleRefresh(), "cycleRefresh", CycleRefreshSuccess, CycleRefresFail);
                }, I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"), delegate(bool b)
                {
                    // Stores the checkbox value; while it is true, later refreshes skip this
                    // dialog.
                    GameTempDateManager.Instance._IsUseGoldForRefreshMission = b;
                });
        }
    }

    private void CycleRefreshSuccess(GeneralResponse e)
    {
        CycleRefreshMissonDto dto = e as CycleRefreshMissonDto;
        this.SetData(dto);
    }

    private void CycleRefresFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    /// <summary>
    /// Returns false when there are no rows or any row is START or OVER; it returns true only when
    /// every row is in some other status. Example: statuses START, X, X give false.
    /// </summary>
    private bool CheckIsNotAllMissionInProgress()
    {
        bool isNotAllMissionInProgress = true;
        if (_missionItemList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < _missionItemList.Count; i++)
        {
            if (_missionItemList[i]._playerCycleRefreshMissonDto.status == MissionState.START || _missionItemList[i]._playerCycleRefreshMissonDto.status == MissionState.OVER)
            {
                isNotAllMissionInProgress = false;
                break;
            }
        }
        return isNotAllMissionInProgress;

    }

    /// <summary>
    /// Drops the selected row's mission by missionId, so a row must have been selected.
    /// </summary>
    private void GiveUpMissionBtn()
    {
        ServiceRequestAction.requestServer(MissionService.drop(_bountyMissionItem._playerCycleRefreshMissonDto.missionId), "GiveUpMission", GiveUpMissionSuccess, GiveUpMissionFail);
    }

    private void GiveUpMissionSuccess(GeneralResponse e)
    {
        // On success the status is reset to 0 locally and the row is redrawn in its start state.
        // The mission is also removed from the model's list.
        _bountyMissionItem._playerCycleRefreshMissonDto.status = 0;
        _bountyMissionItem.SetStartState();
        OnClickHideShoItemTip();
        MissionManager.Instance.GetMinssionModel().RemoveMission(_bountyMissionItem._playerCycleRefreshMissonDto.missionId);
    }
    private void GiveUpMissionFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    private void OnDestroy()
    {
        // Cancels the countdown by its key and unsubscribes, so the singletons stop calling into
        // this destroyed view.
        CoolDownManager.Instance.CancelCoolDown("cycleRefreshMissionDto");
        MissionManager.Instance.GetMinssionModel().callMissionUpdate -= new MissionModel.Event_Mission_Update(MissionUpdate);
        PlayerModel.Instance.OnPlayerUpgrade -= new PlayerModel.OnPlayerUpgradeDelegate(OnPlayerUpgrade);
    }

    /// <summary>
    /// Copies the new status into every row with a matching missionId, with no early break. SetData
    /// is then rerun with the row's own DTO so it redraws.
    /// </summary>
    private void MissionUpdate(PlayerMissionDto dto)
    {
        for (int i = 0; i < _missionItemList.Count; i++)
        {
            if (_missionItemList[i]._playerCycleRefreshMissonDto.missionId == dto.missionId)
            {
                _missionItemList[i]._playerCycleRefreshMissonDto.status = dto.status;
                _missionItemList[i].SetData(_missionItemList[i]._playerCycleRefreshMissonDto, new BountyMissionsItem.CallBackSelectItem(CallBackSelectMissionItem), new BountyMissionsItem.CallBackOnClickMissionBtn(CallBackOnClickMissionBtn));
            }
        }
    }

    private void OnCloseBtn()
    {
        ProxyBountyMissionsModule.Close();
    }

    private void OnClickHideShoItemTip()
    {
        if (showTip == null)
        {
            return;
        }
        showTip.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns null when the reference list or the input is empty. Otherwise it passes each mission
    /// to JudgeNewAndOldMissionDto to fill a new list.
    /// </summary>
    private List<PlayerCycleRefreshMissonDto> ResetMissionDtoListInde(List<PlayerCycleRefreshMissonDto> missions)
    {

        if (_tempCycleRefresMissDtoList.Count == 0)
        {
            return null;
        }
        if (missions == null || missions.Count == 0)
        {
            return null;
        }

        List<PlayerCycleRefreshMissonDto> newDtoList = new List<PlayerCycleRefreshMissonDto>(missions.Count);
        for (int i = 0; i < missions.Count; i++)
        {
            JudgeNewAndOldMissionDto(missions[i], newDtoList);
        }

        return newDtoList;
    }

    /// <summary>
    /// Searches the reference list for an entry with the same missionId and inserts dto into
    /// tempList at that entry's index.
    /// </summary>
    private void JudgeNewAndOldMissionDto(PlayerCycleRefreshMissonDto dto, List<PlayerCycleRefreshMissonDto> tempList)
    {
        for (int i = 0; i < _tempCycleRefresMissDtoList.Count; i++)
        {
            if (_tempCycleRefresMissDtoList[i].missionId == dto.missionId)
            {
                tempList.Insert(i, dto);
                break;
            }
            if (tempList[i] == null)
            {
                tempList[i] = dto;
                break;
            }
        }
    }

    /// <summary>
    /// Claiming requires overCount to reach the maximum and a bag that is not full. On success the
    /// reward is marked taken locally and the award button and effect are switched off. No failure
    /// handler is passed.
    /// </summary>
    private void GetAllRewardBtn()
    {
        if (MissionManager.Instance.GetMinssionModel().GetCycleRefreshMissionMaxCount() > _cycleRefreshMissonDto.overCount)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("需完全所有的任务才能领取"));
            return;
        }

        if (PacketModel.Instance.IsFull())
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("背包已满"));
            return;
        }

        ServiceRequestAction.requestServer(MissionService.rewardCycleRefresh(), string.Empty, (e) =>
        {
            _cycleRefreshMissonDto.rewarded = true;
            this.SetAwardBtnAndEffect(false);
        });
    }

    private void OnClickHelpBtn()
    {
        AppUtils.ShowHelpWindow(24, 0);
    }
}
