/*
 * Shows a ranked charm activity: one reward cell per tier in a grid, a button reflecting the
 * tiers' claim states, and time and summary labels. InitView builds the cells, derives the button
 * state and remembers the claimable tier. OnRewardBtn sends the claim for the activity and shows
 * the button as claimed on success. OnCharmRankBtn opens the charm ranking module with the number
 * of tiers.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

public class CharmActivityController : BaseActivitesTabContentView
{
    public UILabel titlelbl;
    public UILabel stateLabel;
    public UILabel timelbl;
    public UILabel summarylbl;
    public UIButton rewardBtn;
    public UILabel rewardBtnlbl;
    public UIGrid rewardInfoGroup;

    /// <summary>
    /// Cell template fetched once in Awake and cloned once per tier by addRankItem.
    /// </summary>
    GameObject prefab;

    ActivityDto _dto;
    ActivityRewardItemDto _rewardItemDto;
    void Awake(){
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/OperatingActivities/ItemCell/CharmRewardItemCell") as GameObject;
    }
    public override void InitView(ActivityLogicTypeVO logicType, System.Collections.Generic.List<ActivityDto> activities)
    {
        titlelbl.text = logicType.subject;
        if (activities != null && activities.Count > 0)
        {
            _dto = activities[0];
            if (_dto.rewardItemDto != null && _dto.rewardItemDto.Count > 0)
            {
                // The button is claimable when any reward is in state 1, otherwise it takes the state
                // of the last reward whose state is non-zero. The claim target is the last reward in
                // state 1.
                int _state = 0;
                // Example: tier states 0, 2, 1, 2 give a button state of 1 with the third tier as
                // claim target, while states 0, 2 give state 2 and no target.
                for (int i = 0; i < _dto.rewardItemDto.Count; i++)
                {
                    addRankItem(_dto.rewardItemDto[i]);
                    if (_dto.rewardItemDto[i].receiveState != 0)
                    {
                        if (_state != 1)
                        {
                            _state = _dto.rewardItemDto[i].receiveState;
                        }
                        if (_dto.rewardItemDto[i].receiveState == 1)
                        {
                            _rewardItemDto = _dto.rewardItemDto[i];
                        }
                    }
                }
                setReceiveState(_state);
            }
            else
            {
                // Without tiers nothing is claimable and the button stays disabled.
                setReceiveState(0);
            }
            

        }

        // _dto is null only when no activities were given; then the summary comes from the logic
        // type and the time labels are left as they are.
        if (_dto == null)
        {
            summarylbl.text = logicType.summary;
        }
        else
        {
            // Milliseconds since the epoch by the local clock: ticks are 100 ns, so dividing by
            // 10000 gives ms, the unit compared with activityEndTime below.
            System.DateTime TIME_1970 = new System.DateTime(1970, 1, 1);
            long NOW_TIME = (System.DateTime.Now.Ticks - TIME_1970.Ticks) / 10000;
            // Before the activity ends the labels show the activity period; afterwards they switch
            // to the reward period.
            if (NOW_TIME < _dto.activityEndTime)
            {
                stateLabel.text = I18nMessagesManager.gettext("活动时间：");
                timelbl.text = AppUtils.toText(I18nMessagesManager.gettext("{} 至 {}\n\n"), DateUtil.getActivityDate(_dto.activityBeginTime), DateUtil.getActivityDate(_dto.activityEndTime));
            }
            else
            {
                stateLabel.text = I18nMessagesManager.gettext("领奖时间：");
                timelbl.text = AppUtils.toText(I18nMessagesManager.gettext("{} 至 {}\n\n"), DateUtil.getActivityDate(_dto.rewardBeginTime), DateUtil.getActivityDate(_dto.rewardEndTime));
            }
            summarylbl.text = _dto.descs;
        }

      
        
    }

    void addRankItem(ActivityRewardItemDto dto)
    {
        GameObject g = NGUITools.AddChild(rewardInfoGroup.gameObject, prefab);
        CharmRewardItemCell itemCell = g.GetComponent<CharmRewardItemCell>();
        itemCell.setData(dto);
        rewardInfoGroup.Reposition();
    }

    void setReceiveState(int state)
    {
        if (state == 0)
        {
            rewardBtnlbl.text = I18nMessagesManager.gettext("未满足");
            rewardBtn.GetComponent<BoxCollider>().enabled = false;
            rewardBtn.UpdateColor(false, true);
        }
        else if (state == 1)
        {
            rewardBtnlbl.text = I18nMessagesManager.gettext("领取奖励");
            rewardBtn.GetComponent<BoxCollider>().enabled = true;
            rewardBtn.UpdateColor(true, true);
        }
        else
        {
            rewardBtnlbl.text = I18nMessagesManager.gettext("已领取");
            rewardBtn.GetComponent<BoxCollider>().enabled = false;
            rewardBtn.UpdateColor(false, true);
        }
    }

    void OnRewardBtn()
    {
        // Only a remembered tier in state 1 can be claimed, and the request carries the activity
        // id rather than the tier.
        if (_rewardItemDto != null && _rewardItemDto.receiveState == 1)
        {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.ActivityService.reward(_dto.id), I18nMessagesManager.gettext("获得奖励"), (e) =>
            {
                // This only relabels and disables the button; setReceiveState in this class stores
                // no state into a tier.
                setReceiveState(2);
                ProxyOperatingActivitiesModule.SetActivetyViewState();
            });
        }
    }

    void OnCharmRankBtn()
    {
        ProxyCharmModule.Open(_dto.rewardItemDto.Count);
    }
}
