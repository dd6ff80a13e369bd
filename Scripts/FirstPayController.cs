/*
 * Shows a single reward package from the first activity's first tier as a row of item cells, with
 * a claim button and a pay button. InitView builds the cells and sets the button from the tier's
 * receiveState. OnRewardBtn claims through the server and, on success, marks the button and every
 * cell claimed, refreshes the activities view and fires PlayerModel's OnFirstPay callback.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;
using System.Collections.Generic;

public class FirstPayController : BaseActivitesTabContentView
{
    public UILabel summarylbl;
    public UIGrid itemGroup;
    public UIButton rewardBtn;
    public UILabel rewardBtnlbl;

    /// <summary>
    /// Cells made by addItem, kept so a successful claim can set each one to state 2; the list is
    /// recreated on every InitView.
    /// </summary>
    List<ActivityItemCell> itemCells;
    ActivityRewardItemDto _rewardItemDto;
    ActivityDto _dto;
    GameObject prefab;
    void Awake()
    {
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/OperatingActivities/ItemCell/ActivityItemCell") as GameObject;
    }
    public override void InitView(ActivityLogicTypeVO logicType, System.Collections.Generic.List<ActivityDto> activities)
    {
        itemCells = new List<ActivityItemCell>();
        summarylbl.text = logicType.summary;
        if (activities != null && activities.Count > 0)
        {
            _dto = activities[0];
            if (_dto.rewardItemDto != null && _dto.rewardItemDto.Count > 0)
            {
               _rewardItemDto = _dto.rewardItemDto[0];
                // Sets the button before the cells are built; every cell then gets the same tier
                // state.
                setReceiveState(_rewardItemDto.receiveState);
                // itemId and itemCount are parallel lists read by the same index.
                for (int i = 0; i < _rewardItemDto.itemId.Count; i++)
                {
                    addItem(_rewardItemDto.itemId[i], _rewardItemDto.itemCount[i], _rewardItemDto.receiveState);
                }
            }
            else {
                setReceiveState(0);
            }
        }
        else
        {
            setReceiveState(0);
        }
        
    }

    void addItem(int itemId, int count, int state)
    {
        GameObject g = NGUITools.AddChild(itemGroup.gameObject, prefab);
        ActivityItemCell itemCell = g.GetComponent<ActivityItemCell>();
        itemCell.setData(itemId, count, state);
        itemCells.Add(itemCell);
        itemGroup.Reposition();
    }

    void OnRewardBtn()
    {
        if (_rewardItemDto.receiveState == 1)
        {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.ActivityService.reward(_dto.id), I18nMessagesManager.gettext("获得奖励"), (e) =>
            {
                setReceiveState(2);
                for (int i = 0; i < itemCells.Count; i++)
                {
                    itemCells[i].setState(2);
                }
                ProxyOperatingActivitiesModule.SetActivetyViewState();
                // OnFirstPay runs only when something has subscribed to it.
                if (PlayerModel.Instance.OnFirstPay != null)
                {
                    PlayerModel.Instance.OnFirstPay();
                }
            });
        }
    }

    void setReceiveState(int state)
    {
        // Stores the state in the tier, so a press after a successful claim finds state 2 and
        // sends nothing.
        if (_rewardItemDto != null)
        {
            _rewardItemDto.receiveState = state;
        }
        // Only state 1 leaves the button pressable; 0 and any other value disable it with
        // different labels.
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

    void OnPayBtn()
    {
        ProxyOperatingActivitiesModule.Close();
        ProxyPayModule.Open(-10);
    }
}
