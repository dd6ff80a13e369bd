/*
 * Shows the first-recharge activity. Open asks the server for the activity list, then the reply
 * handler finds the matching activity and lists its reward items with a preview image. The
 * reward's receiveState drives the button: 0 offers recharge and 1 offers claiming. The button
 * closes this view first, then either opens the recharge module or requests the reward. When the
 * reward reply arrives, the player's first-pay flag is cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

public class PayFirstController : MonoBehaviour
{
    public UIGrid itemGroup;
    public UILabel payBtnlbl;
    public UITexture view;

   
    private ActivityLogicTypeVOList _ActivityLogicTypeVOList;
    private ActivityRewardItemDto _rewardItemDto;

    private ActivityDto _dto;

    private List<ActivityItemCell> itemCells;
    
    private int _showItemId;
    

    private GameObject prefab;

    void Awake()
    {
        // The item-cell prefab is loaded once and instantiated for every reward item.
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/OperatingActivities/ItemCell/ActivityItemCell") as GameObject;
        payBtnlbl.text = I18nMessagesManager.gettext("充值");
    }

    public void Open(ActivityLogicTypeVOList vo)
    {
        // Reset so that a reopen without reward items shows no image.
        _showItemId = 0;

        NGUITools.SetActive(view.gameObject,false);
        itemCells = new List<ActivityItemCell>();
        
        _ActivityLogicTypeVOList = vo;

        ServiceRequestAction.requestServer(ActivityService.enter(), I18nMessagesManager.gettext("进入活动界面"), OnActivityInfo);
    }

    private void OnActivityInfo(GeneralResponse e)
    {
        ActivityListDto dto = e as ActivityListDto;

        // Uses the first entry with activityTypeId 1 and the first activity whose logicId equals
        // it. If nothing matches, nothing is shown; without a list, the button stays on recharge.
        if (_ActivityLogicTypeVOList != null && _ActivityLogicTypeVOList.list != null)
        {
            for (int i = 0; i < _ActivityLogicTypeVOList.list.Count;i++ )
            {
                if (_ActivityLogicTypeVOList.list[i].activityTypeId == 1)
                {
                    for (int j = 0; j < dto.activities.Count;j ++)
                    {
                        if (dto.activities[j].logicId == _ActivityLogicTypeVOList.list[i].activityTypeId)
                        {
                            showInfo(dto.activities[j],_ActivityLogicTypeVOList.list[i]);
                            return;
                        }
                    }
                }
                
            }
        }
        else
        {
            setReceiveState(0);
        }
    }

    private void showInfo(ActivityDto dto, ActivityLogicTypeVO vo)
    {
        _dto = dto;

        // Only the first reward entry is used, and its itemId and itemCount lists are read in
        // parallel by index.
        _rewardItemDto = dto.rewardItemDto[0];

        setReceiveState(_rewardItemDto.receiveState);

        for (int i = 0; i < _rewardItemDto.itemId.Count; i++)
        {
            addItem(_rewardItemDto.itemId[i],_rewardItemDto.itemCount[i],_rewardItemDto.receiveState);
        }


        if (_rewardItemDto.itemId.Count > 0)
        {
            _showItemId = _rewardItemDto.itemId[0];
        }

        if (_showItemId != 0)
        {
            // The image path is the first item's id under the UI images folder; a missing texture
            // keeps the view hidden.
            Texture2D texture = ResourceLoader.Load("ArtResources/Images/UIImages/" + _showItemId, "png", false) as Texture2D;
            if (texture != null)
            {
                NGUITools.SetActive(view.gameObject,true);
                view.mainTexture = texture;
            }
            else
            {
                NGUITools.SetActive(view.gameObject,false);
            }
        }
    }

    private void setReceiveState(int state)
    {
        // The state is stored on the reward entry because OnPayBtn reads it there. States other
        // than 0 and 1 leave the label unchanged.
        if (_rewardItemDto != null)
        {
            _rewardItemDto.receiveState = state;
        }
        if (state == 0)
        {
            payBtnlbl.text = I18nMessagesManager.gettext("充值");
        }
        else if (state == 1)
        {
            payBtnlbl.text = I18nMessagesManager.gettext("领取奖励");
        }
    }
    private void addItem(int itemId,int count,int state)
    {
        GameObject item = NGUITools.AddChild(itemGroup.gameObject,prefab);
        ActivityItemCell cell = item.GetComponent<ActivityItemCell>();
        cell.setData(itemId,count, state);
        itemCells.Add(cell);

        itemGroup.Reposition();
    }


    private void OnClose()
    {
        ProxyPayModule.CloseFirstPay();
    }

    private void OnPayBtn()
    {
        ProxyPayModule.CloseFirstPay();
        // No reward data or state 0 leads to recharge; state 1 claims the reward.
        if (_rewardItemDto == null || _rewardItemDto.receiveState == 0)
        {
            ProxyPayModule.Open(-10);
        }
        else if (_rewardItemDto != null && _rewardItemDto.receiveState == 1)
        {
            ServiceRequestAction.requestServer(ActivityService.reward(_dto.id), I18nMessagesManager.gettext("获得奖励"),
                (e)=>{
                    // After a successful claim, the first-pay flag is cleared and any OnFirstPay
                    // listener is notified.
                    PlayerModel.Instance.setFistPayActivety(false);
                    if (PlayerModel.Instance.OnFirstPay != null)
                    {
                        PlayerModel.Instance.OnFirstPay();
                    }
                });
        }

    }
}
