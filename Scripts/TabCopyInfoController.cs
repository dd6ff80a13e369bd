/*
 * Drives the copy tab: TabCopyInfoController asks DailyCopyUIInfoModel for the player's copy list,
 * clones one CopyItem per entry and selects the first. Each CopyItem shows a copy's name, level,
 * remaining count and buttons; it handles buying extra attempts and moving to the copy's scene,
 * and reports clicks back through a delegate. Selecting a copy highlights it, writes its
 * description and fills up to six ShowItemPrefabController reward slots, which are created once
 * and reused. Clicking a reward slot positions and fills the shared tip panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.services;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.copy.dto;
using com.obrevel.xy.modules.copy.data;
using com.obrevel.xy.modules.player.data;

public class CopyItem : MonoBehaviour
{
    //UI
    public UILabel nameLbl;//名字
    public UILabel gradeLbl;//等级
    public UILabel countLbl;//次数
    public UISprite chosedSprite;//选中底图

    /// <summary>
    /// Static data for dto.copyId; it stays unset if the lookup fails, and most handlers below read
    /// it.
    /// </summary>
    public Copy copy;//副本形象数据

    public GameObject addBtnObj;//加号按钮
    public UILabel moveLbl;//按钮文字说明

    public GameObject _tipMark; // 提示红点;

    //data
    private PlayerSimpleCopyDto dto;//副本基本数据

    private CallBackSelectItem callBackSelectItem;//回调函数

    void Awake()
    {
        // Rows start unhighlighted, and the selection callback turns the sprite on.
        if (chosedSprite == null) return;
        chosedSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置副本基本数据显示
    /// </summary>
    /// <param name="_dto"></param>
    /// <param name="_callBack"></param>
    /// <param name="_keepCopyId"></param>
    public void SetData(PlayerSimpleCopyDto _dto, CallBackSelectItem _callBack, int _keepCopyId)
    {
        // keepCopyId is stored before SetMoveToLbl reads it; -1 means no copy is in progress. When
        // the Copy lookup fails, no label is touched.
        dto = _dto;
        callBackSelectItem = _callBack;
        keepCopyId = _keepCopyId;
        Copy _copy = DataCache.getDtoByCls<Copy>(dto.copyId);
        if (_copy != null)
        {
            copy = _copy;
            nameLbl.text = _copy.name;
            SetGradeLbl();
            SetCountLbl(dto.lastTimes);
            SetMoveToLbl();
            // Rewrites the count label unconditionally, so it shows remaining / max even at zero,
            // where SetCountLbl leaves the label alone.
            countLbl.text = dto.lastTimes + " / " + _copy.maxCount;
            JugdeCopyTipMarkActive();
        }
    }

    private void SetGradeLbl()//设置等级显示
    {
        if (copy != null)
        {
            // The level shows red when the player is below the copy's minimum and white otherwise.
            if (PlayerModel.Instance.GetPlayer().grade < copy.minGrade)
            {
                gradeLbl.text = "[ff0a0a]" + copy.minGrade.ToString() + "[-]";
            }
            else
            {
                gradeLbl.text = "[ffffff]" + copy.minGrade.ToString() + "[-]";
            }
        }
    }

	private void SetCountLbl(int _times)//设置次数显示
    {
        // The add button appears only when no attempts remain. VIPs see it while they still have
        // purchases left; non-VIPs always see it and are offered VIP when they press it.
        if (_times > 0)
        {
            countLbl.text = _times + " / " + copy.maxCount;
            addBtnObj.SetActive(false);
        }
        else
        {
            if (PlayerModel.Instance.isVip() == true)
            {
                addBtnObj.SetActive(IsCanBuyCopyChallengeTime());
            }
            else
            {
                addBtnObj.SetActive(true);
            }
        }
    }

	private bool IsCanBuyCopyChallengeTime()
	{
		// True while purchases made are below the VIP level's allowance: with an allowance of 2,
		// counts 0 and 1 allow buying and 2 does not.
		bool canBuy = (dto.buyVipChannengeTime >= PlayerModel.Instance.GetVip().vip.buyCopyChallengeTime) ? false : true;
		return canBuy;
	}

    private void SetMoveToLbl()//设置按钮文字
    {
        // Only the row whose copy id matches keepCopyId gets the in-progress text. Every other
        // row, and every row when keepCopyId is -1, gets the go-to text.
        if (keepCopyId != -1)
        {
            if (copy != null)
            {
                if (copy.id == keepCopyId)
                {
                    moveLbl.text = I18nMessagesManager.gettext("进行中");
                }
                else
                {
                    moveLbl.text = I18nMessagesManager.gettext("前往");
                }
            }

        }
        else
        {
            moveLbl.text = I18nMessagesManager.gettext("前往");
        }
        
    }

    void OnClick()
    {
        if (callBackSelectItem != null && dto != null)
        {
            callBackSelectItem(this);
        }
    }

    //按钮响应
    void OnAddBtn()//增加副本次数
    {
        if(PlayerModel.Instance.isVip()==true)
        {
            // The price grows with each purchase: config 1235 plus config 1236 times the next
            // purchase number. With values of 10 and 5 after one purchase, that is 10 + 5 × 2 =
            // 20.
            int countSilver = AppUtils.GetStaticConfigValue(1235,0) +
                AppUtils.GetStaticConfigValue(1236,0) * (dto.buyVipChannengeTime + 1);
            string tip = AppUtils.toText(I18nMessagesManager.gettext("可花费{}元宝增加1次挑战机会"), countSilver.ToString());
            WindowManager.openConfirmWindowUserDefault(tip, I18nMessagesManager.gettext("确定"), () =>
            {
                // The request is sent only after the player confirms.
                ServiceRequestAction.requestServer(CopyService.vipBuy(copy.id),I18nMessagesManager.gettext("购买副本次数中"),
                    BuyCopyCountSuccess, BuyCopyCountFail);
            });
        }
        else
        {
			string vipStr = I18nMessagesManager.gettext("您当前还不是VIP,是否前往购买VIP？");
			WindowManager.openConfirmWindowUserDefault(vipStr, I18nMessagesManager.gettext("前往"), () =>
            {
                ProxyMainModule.OpenVip();
                ProxySingleDailyMissionContent.Close();
            });
        }
    }

    private void OnMoveToBtn()//前往副本
    {
        // Moving is refused while the current scene id is 1340.
        if(WorldManager.Instance.getWorldModel() != null && WorldManager.Instance.getWorldModel().GetSceneDto().id == 1340)
        {
			TipManager.AddRedTip (I18nMessagesManager.gettext("请先离开本场景再进行操作"));
            return;
        }
        ServiceRequestAction.requestServer(SceneService.transmit(copy.toSceneId),
            I18nMessagesManager.gettext("请求跳转场景中"), TransmitSuccess, TransmitFail);

        // The panel closes right after sending, without waiting for the reply, and success closes
        // it again.
        ProxySingleDailyMissionContent.Close();
    }

    private void TransmitSuccess(GeneralResponse e)
    {
        ProxySingleDailyMissionContent.Close();
    }

    private void TransmitFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
        // 前往对应npc.

        int npcId = -1;

        // On failure, a known copy id is mapped to an NPC id read from static config and the
        // player is pathed to that NPC. Other ids leave npcId at -1, and nothing more happens.
        switch (copy.id)
        {
        case 1010:
            npcId = AppUtils.GetStaticConfigValue(1296, 0);
            break;
        case 1020:
            npcId = AppUtils.GetStaticConfigValue(1297, 0);
            break;
        case 1023:
            npcId = AppUtils.GetStaticConfigValue(1298, 0);
            break;
        case 1028:
            npcId = AppUtils.GetStaticConfigValue(1299, 0);
            break;
        case 1035:
            npcId = AppUtils.GetStaticConfigValue(1319, 0);
            break;
		case 1045:
            npcId = AppUtils.GetStaticConfigValue(1320, 0);
            break;
		case 1055:
            npcId = AppUtils.GetStaticConfigValue(1321, 0);
            break;
        }

        if (npcId != -1)
        {
            MissionGuidePathFinder.Instance.FindNpcWithId(npcId);
            ProxySingleDailyMissionContent.Close();
        }
    }


    private void BuyCopyCountSuccess(GeneralResponse e)
    {
		PlayerCopyDto pDto = e as PlayerCopyDto;
        // The purchase reply's counts are written into the shared dto, so the model update below
        // and later price calculations see them.
        dto.lastTimes = pDto.lastTimes;
        dto.buyVipChannengeTime = pDto.buyVipChannengeTime;
        Copy _copy = DataCache.getDtoByCls<Copy>(pDto.copyId);
        if (_copy != null)
        {
            copy = _copy;
            SetCountLbl(pDto.lastTimes);
        }
        DailyCopyUIInfoModel.Instance.UpdateCopyList(dto);
        JugdeCopyTipMarkActive();
    }

    private void BuyCopyCountFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    public void SetChosedSpriteActive(bool b)
    {
        if (chosedSprite != null)
        {
            chosedSprite.gameObject.SetActive(b);
        }
    }

    private void JugdeCopyTipMarkActive()
    {
        if (_tipMark == null)
            return;

        // The red dot shows only when the player meets the level requirement and attempts remain.
        if (PlayerModel.Instance.GetPlayer().grade >= copy.minGrade && dto.lastTimes > 0)
        {
            _tipMark.SetActive(true);
        }
        else
        {
            _tipMark.SetActive(false);
        }
    }

    //回调函数
    public delegate void CallBackSelectItem(CopyItem _copyItem);
    /// <summary>
    /// Stays -1 until SetData stores the list's in-progress copy id.
    /// </summary>
    private int keepCopyId = -1;
}

public class ShowItemPrefabController : MonoBehaviour
{
	public UISprite icon;//图标
	public UISprite quailty;//品质

	public UILabel countLbl;//数量
	private CallBackSelectItem callBackSelectItem;
	private CallBackHideTipPanel callBackHideTipPanel;

	public GeneralItem generalItem;

	public void SetData(int _itemId,int itemCount = 0 ,CallBackSelectItem _callBackSelectItem = null,CallBackHideTipPanel _callBackHideTipPanel = null)
    {
		// Callbacks are replaced even if the item id is unknown; in that case the icon, quality,
		// count and generalItem keep their previous values.
		callBackSelectItem = _callBackSelectItem;
		callBackHideTipPanel = _callBackHideTipPanel;

		GeneralItem mGeneralItem = DataCache.getDtoByCls<GeneralItem>(_itemId);
        if (mGeneralItem != null)
        {
            generalItem = mGeneralItem;
            icon.gameObject.AddComponent<IconAtlasSprite>().UpdateIcon(mGeneralItem.icon);
            if (mGeneralItem is XYItem)
            {
                // Only XYItem carries a quality, so other item types keep the previous quality
                // sprite.
                quailty.spriteName = AppUtils.GetIconQualityName((mGeneralItem as XYItem).quality);
            }
            // A count of 0 leaves the number blank: the boss tab passes 0 and the copy tab passes
            // 1.
            if (itemCount > 0)
            {
                countLbl.text = itemCount.ToString();
            }
            else
            {
                countLbl.text = string.Empty;
            }
        }
    }

    void OnClick()
    {
        // Clicks are reported only after an item has been loaded.
        if (callBackSelectItem != null && generalItem != null)
        {
            callBackSelectItem(this);
        }
    }

    /// <summary>
    /// Dragging asks the owner to hide its tip panel, if a callback was given.
    /// </summary>
    void OnDrag()
    {
        if (callBackHideTipPanel != null)
        {
            callBackHideTipPanel();
        }
    }

    public void OnSelect(bool b)
    {
        if (b)
        {
            // When selected, the icon shrinks from 64 to 62 over 0.3 s and dims to grey;
            // deselecting snaps it back to 64 and white.
            iTween.ScaleTo(icon.gameObject,new Vector3(62,62,1f),0.3f);
            icon.color = new Color(0.56078434f, 0.56078434f, 0.56078434f);
        }
        else
        {
            iTween.ScaleTo(icon.gameObject, new Vector3(64f, 64f, 1f), 0f);
            icon.color = Color.white;
        }
    }

	public delegate void CallBackSelectItem (ShowItemPrefabController _copyAndSignInShowItem);
	public delegate void CallBackHideTipPanel ();
}

public class TabCopyInfoController : BaseTabContentView
{
    //UI控件
    public UILabel destribeLbl;//描述label
    public GameObject itemTable;//副本信息表格
    public GameObject rewardTable;//奖励表格
    public ShowItemTipController copyTipController;//副本掉落详情

    private string prefabAddress = "Prefabs/Module/MainView/TabView/TabDailyContent/CopyUI/CopyItem";//副本基本信息prefab地址

    private GameObject copyItemPrefab;//副本基本信息prefab

    /// <summary>
    /// Currently selected row; SelectItemCallBack compares against it to ignore a repeat selection.
    /// </summary>
    private CopyItem copyItem;//当前选种的item

    private string rewardItemPrefabAddress = "Prefabs/Module/ShowItemPanel/ShowItemPrefab";//掉落列表prefab地址

    private GameObject rewardItemPrefab;//掉落列表prefab

    /// <summary>
    /// Six reward slots, created on the first SetRewardItem call and reused afterwards.
    /// </summary>
    private List<GameObject> rewardItemList;//掉落物品列表


    void Awake()
    {
        copyItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(prefabAddress) as GameObject;

        rewardItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(rewardItemPrefabAddress) as GameObject;
    }



	public override void InitView(string tabType)
	{
		// The model delivers the list to CallBackGetData.
		DailyCopyUIInfoModel.Instance.SendRequestToService(false, CallBackGetData, true);
	}

    void CallBackGetData(PlayerCopyListDto playerCopyListDto)
    {
        SetCopyItem(playerCopyListDto);
    }

    //获取副本列表成功的回调函数
    private void GetCopysSuccess(GeneralResponse e)
    {
		PlayerCopyListDto dto = e as PlayerCopyListDto;
		SetCopyItem(dto);
    }

    private void SetCopyItem(PlayerCopyListDto _playerCopyListDto)
    {
        // Rows are appended to itemTable in list order. The first row created is selected after
        // layout is requested, and an empty or null list selects nothing.
        CopyItem first = null;
		if (_playerCopyListDto != null)
        {
			for (int i = 0; i < _playerCopyListDto.copys.Count; i++)
            {
                GameObject copy = NGUITools.AddChild(itemTable, copyItemPrefab);
				copy.GetComponent<CopyItem>().SetData(_playerCopyListDto.copys[i], SelectItemCallBack, _playerCopyListDto.keepCopyId);

                if (first == null)
                {
                    first = copy.GetComponent<CopyItem>();
                }
            }

        }
        if (itemTable != null)
        {
            itemTable.GetComponent<UITable>().repositionNow = true;
        }
        if (first != null)
        {
            SelectItemCallBack(first);
        }
    }



    //设置副本奖励信息
    private void SetRewardItem(int _copyId)
    {
        Copy copy = DataCache.getDtoByCls<Copy>(_copyId);
        if (copy != null)
        {
            // The shown count is the showcase size capped at 6: 3 ids show 3, and 8 ids show the
            // first 6.
            int copyShowItemCount = 6;
            if (copy.easyItemIdShowcase.Count <= 6)
            {
                copyShowItemCount = copy.easyItemIdShowcase.Count;
            }
            else
            {
                copyShowItemCount = 6;
            }
            if (rewardItemList == null)
            {
                rewardItemList = new List<GameObject>();
                // The first call only creates the six slots and then calls itself once. The list
                // is now non-null, so the nested call takes the else branch and fills them.
                for (int i = 0; i < 6; i++)
                {
                    GameObject copyAndSignInShowItem = NGUITools.AddChild(rewardTable, rewardItemPrefab);
                    rewardItemList.Add(copyAndSignInShowItem);
                }
                SetRewardItem(_copyId);
            }
            else
            {
                // All slots are hidden, then the first copyShowItemCount slots are filled with
                // count 1 and shown.
                for (int i = 0; i < rewardItemList.Count; i++)
                {
                    rewardItemList[i].SetActive(false);
                }
                for (int i = 0; i < copyShowItemCount; i++)
                {
                    rewardItemList[i].GetComponent<ShowItemPrefabController>().SetData(copy.easyItemIdShowcase[i],itemCount: 1,_callBackSelectItem: SelectRewardItemCallBack,_callBackHideTipPanel: null);
                    rewardItemList[i].SetActive(true);
                }
            }
            if (rewardTable != null)
            {
                rewardTable.GetComponent<UITable>().repositionNow = true;
            }
        }

    }

    private void SelectHideTipanel()//点击隐藏详细信息页面
    {
        if (copyTipController != null)
        {
            copyTipController.gameObject.SetActive(false);
        }
    }

    //获取副本列表失败的回调函数
    private void GetCopysFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }


    //选中item的回调函数
    private void SelectItemCallBack(CopyItem _copyItem)
    {
        if (_copyItem == null)
        {
            return;
        }
        if (copyItem != null)
        {
            // Selecting the same copy again does nothing; otherwise the old highlight and the open
            // tip are hidden first.
            if (_copyItem.copy.id == copyItem.copy.id)
            {
                return;
            }
            copyItem.SetChosedSpriteActive(false);
            copyTipController.gameObject.SetActive(false);
        }
        copyItem = _copyItem;
        if (copyItem != null)
        {
            copyItem.SetChosedSpriteActive(true);
            SetRewardItem(copyItem.copy.id);
        }
        if (_copyItem.copy != null)
        {
            destribeLbl.text = _copyItem.copy.description;
        }
    }

    //奖励物品选中回调函数
    private void SelectRewardItemCallBack(ShowItemPrefabController _copyAndSignInShowItem)
    {
        if (copyTipController != null)
        {
            copyTipController.gameObject.SetActive(true);
            // The tip is placed at the clicked slot, 10 units lower, with z set to -2, and is then
            // filled with that slot's item.
            copyTipController.transform.localPosition = new Vector3(_copyAndSignInShowItem.transform.localPosition.x, _copyAndSignInShowItem.transform.localPosition.y - 10, -2f);
            copyTipController.SetData(_copyAndSignInShowItem.generalItem);
        }
    }
}
