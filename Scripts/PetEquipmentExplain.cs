/*
 * Displays one equipped pet item with its description and take-off, change and upgrade buttons,
 * and passes each choice to callbacks supplied by the caller. UpdateView stores the dto, callbacks
 * and pet, sets button labels and visibility, fills a single reused item cell, and then writes the
 * description through SetTipContent. The button handlers read that stored state. Take-off calls
 * back and then closes the panel, and change only calls back. Upgrade checks the feature
 * permission before opening the upgrade view for the stored pet. When an upgrade reports a new
 * EquipmentDto, the view rebuilds its dto from it, redraws through UpdateView and then notifies
 * the upgrade callback.
 */
using System;
using UnityEngine;

using com.obrevel.xy.modules.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.dto;

public class PetEquipmentExplain : MonoBehaviour {
    private PackItemDto mPackItemDto;
    private ItemCell _itemCell;
    private Action<PackItemDto> mTakeOffCallBack;//脱掉回调
    private Action<PackItemDto> mChangeCallBack;//更换回调
    private Action<PackItemDto> mIntensifyCallBack;//强化回调
    private Action mCloseViewCallBack;//关闭界面回调

    private GameObject _itemcellPrefab;
    private PetDto _petDto;

    public UILabel _explainLbl;
    public UILabel _takeOffLbl;
    public UILabel _changeBtnLbl;
    public UILabel _qianghuaBtnLbl;
    public GameObject _intensifyBtn;
    public GameObject _itemCellPanel;

    void Awake()
    {
        //装备物品框容器
        _itemcellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
    }

    /// <summary>
    /// Shows one equipped item with take-off, change and upgrade buttons. Null label strings fall
    /// back to the translated defaults. The single item cell is created on the first call and
    /// reused afterwards.
    /// </summary>
    public void UpdateView(PackItemDto packItemDto_,
        System.Action<PackItemDto> takeoffCallBack_,
        System.Action<PackItemDto> changeCallBack_,
        System.Action<PackItemDto> intentfiyCallBack_,
        System.Action closeViewCallBack_,
        string takeoffStr_ = null,
        string changeStr_ = null,
        PetDto petDto_ = null,
        bool hideAllBtn_ = false)
    {
		

        // Only null selects the translated default, so an empty string is kept and the label shows
        // empty.
        if (takeoffStr_ == null)
        {
            takeoffStr_ = I18nMessagesManager.gettext("脱掉");
        }
        if (changeStr_ == null)
        {
            changeStr_ = I18nMessagesManager.gettext("更换");
        }

        mPackItemDto = packItemDto_;
        mTakeOffCallBack = takeoffCallBack_;
        mChangeCallBack = changeCallBack_;
        mIntensifyCallBack = intentfiyCallBack_;
        mCloseViewCallBack = closeViewCallBack_;
        _takeOffLbl.text = takeoffStr_;
        _changeBtnLbl.text = changeStr_;
        _petDto = petDto_;

        // hideAllBtn_ is applied on every call, so buttons hidden earlier become visible again
        // when it is false.
        if (hideAllBtn_)
        {
            _takeOffLbl.transform.parent.gameObject.SetActive(false);
            _changeBtnLbl.transform.parent.gameObject.SetActive(false);
            _intensifyBtn.SetActive(false);
        }
        else
        {
            _takeOffLbl.transform.parent.gameObject.SetActive(true);
            _changeBtnLbl.transform.parent.gameObject.SetActive(true);
            _intensifyBtn.SetActive(true);
        }

        // The cell is created under _itemCellPanel only on the first call. Later calls just rebind
        // it with setData, so repeated updates do not add more cells.
        if (_itemCell == null)
        {
            GameObject itemcellObj = NGUITools.AddChild(_itemCellPanel, _itemcellPrefab);
            _itemCell = itemcellObj.GetComponent<ItemCell>();
        }
        _itemCell.setData(mPackItemDto);

        // This runs after the visibility block, so for a dress item the upgrade button it hides
        // stays hidden even when hideAllBtn_ is false.
        SetTipContent();
    }

    /**更新界面显示内容*/
    private void SetTipContent()
    {
        if (mPackItemDto != null)
        {
            if (mPackItemDto.item is Equipment)
            {
                EquipmentDto itemDto = mPackItemDto.extra as EquipmentDto;
            }
            else if (mPackItemDto.item is DressProp)
            {
                // For dress items the change button takes the upgrade button's local position and
                // the upgrade button is hidden. This class never moves the change button back to
                // its earlier position.
                _changeBtnLbl.transform.parent.localPosition = new Vector3(_intensifyBtn.transform.localPosition.x, _intensifyBtn.transform.localPosition.y, _intensifyBtn.transform.localPosition.z);
                _intensifyBtn.SetActive(false);
            }

            // The pet is passed along so the description can be shown for that pet; it may be
            // null.
            ItemTipManager.Instance.showItem(mPackItemDto, _explainLbl, _petDto, true);
        }
    }

    /**更换回调*/
    void OnClickChange()
    {
        if (mChangeCallBack != null)
        {
            mChangeCallBack(mPackItemDto);
        }
    }

    /**脱掉回调*/
    void OnClikcTakeOff()
    {
        // The view closes only when a take-off callback exists.
        if (mTakeOffCallBack != null)
        {
            mTakeOffCallBack(mPackItemDto);
            OnClickCloseEQ();
        }
    }

    /**宠物装备强化按钮*/
    void OnIntensifyButtonClicked()
    {
        //假如强化功能未开启,提示玩家
        if (!FunctionPermissionConst.intensify(false, null))
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("等级不够,不能进行强化"));
            return;
        }

        // Without a pet nothing opens. Otherwise the explain panel closes before the upgrade view
        // opens.
        if (_petDto != null)
        {
            ProxyEquipmentExpainPanel.CloseExplainPanel();
            ProxyMainModule.OpenIntensifyEquip(_petDto.id, _petDto, mPackItemDto.extra);
        }
    }


    /**关闭界面*/
    void OnClickCloseEQ()
    {
        // The panel closes before the caller's close callback runs.
        ProxyEquipmentExpainPanel.CloseExplainPanel();

        if (mCloseViewCallBack != null)
        {
            mCloseViewCallBack();
        }
    }

    /**强化装备更新回调*/
    void OnIntensifyEquipmentUpdate(EquipmentDto curDto_)
    {
        // The new dto holds only item and extra from the upgraded equipment. Other fields of the
        // earlier dto are not carried over.
        PackItemDto packItemDto = new PackItemDto();
        packItemDto.extra = curDto_;
        packItemDto.item = curDto_.equipment;
        // Labels are passed as the translated defaults, so custom take-off or change texts from an
        // earlier call are replaced. hideAllBtn_ is left at false, so all buttons show again.
        UpdateView(packItemDto, mTakeOffCallBack, mChangeCallBack, mIntensifyCallBack, mCloseViewCallBack, I18nMessagesManager.gettext("脱掉"), I18nMessagesManager.gettext("更换"), _petDto);
        //记录最新的ITEM
        if (mIntensifyCallBack != null)
        {
            // The caller receives the rebuilt dto only after the view has been redrawn with it.
            mIntensifyCallBack(packItemDto);
        }
    }
}
