/*
 * Lists pack items as a grid of item cells, shows the selected item's details and passes the
 * selected item to the caller. Show stores the list and callbacks, rebuilds the grid through
 * _InitLeftItems and __AddItem, then marks a starting cell. mCurrentItemCell is the shared
 * selection that OnItemClick moves and that the detail text, button state and apply handler read.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using cn.gecko.player.msg;

public class ChangeEquipController : MonoBehaviour
{
    public UILabel _tipLabel;
    public UILabel _changeButtonLabel;

    public GameObject _leftGridObj;
    public UIScrollBar _rightScrollbar;
    public UILabel _rightEquipDescLabel;
    public GameObject _changeButtonObject;

    private GameObject mEquipmentItemPrefab;
    private List<PackItemDto> mPackItemList;
    private Action<PackItemDto> mSelectDelegate;
    private Action mCloseViewCallBack;

    private string mDefaultUniqueId;
    private ItemCell mCurrentItemCell;

    void Awake()
    {
        // Loaded once per controller and reused for every cell that __AddItem builds.
        mEquipmentItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
    }

    void OnDestroy()
    {
        this.mEquipmentItemPrefab = null;
        this.mCurrentItemCell = null;
        this.mSelectDelegate = null;
        if (this.mPackItemList != null)
        {
            this.mPackItemList.Clear();
        }
    }

    public void Show(List<PackItemDto> dtos,
        Action<PackItemDto> selectDelegate,
        string defaultUniqueId = null,
        string tips = "",
        string buttonText = "",
        string tipOnEmpty = "",
        Action closeViewCallBack = null)
    {
        _tipLabel.text = tips;
        _changeButtonLabel.text = buttonText;
        // The old list is emptied only when it is a different object, since clearing the same list
        // would wipe the items about to be shown.
        if (mPackItemList != null && mPackItemList != dtos)
        {
            mPackItemList.Clear();
        }
        mPackItemList = dtos;
        mSelectDelegate = selectDelegate;
        mCloseViewCallBack = closeViewCallBack;

        mDefaultUniqueId = defaultUniqueId;

        _InitLeftItems();
        _InitCurrentItem();

        // The default id lasts only through the grid build above, so a later Show without an id
        // starts on the first item.
        mDefaultUniqueId = null;

        if (mCurrentItemCell != null)
        {
            SetButtonObject(true);
            _ShowEquipmentDetail(mCurrentItemCell.dto);
        }
        else
        {
            SetButtonObject(false);
        }

        // For a null or empty list no cell is selected, so the button stays disabled and
        // tipOnEmpty fills the detail label.
        if(mPackItemList == null || mPackItemList.Count == 0)
        {
            _rightEquipDescLabel.text = tipOnEmpty;
        }
    }

    void _InitCurrentItem()
    {
        if (mCurrentItemCell != null)
        {
            mCurrentItemCell.SetSelect(true);
        }
    }

    void _InitLeftItems()
    {
        int displayIndex = 0;
        Transform gridTransform = _leftGridObj.transform;
        for (int i = gridTransform.childCount - 1; i >= 0; i--)
        {
            NGUITools.Destroy(gridTransform.GetChild(i).gameObject);
        }
        this.mCurrentItemCell = null;
        if (mPackItemList == null)
        {
            return;
        }

        this.mCurrentItemCell = null;
        bool isDefault = !string.IsNullOrEmpty(this.mDefaultUniqueId);
        for (int i = 0, length = mPackItemList.Count; i < length; i++)
        {
            PackItemDto dto = mPackItemList[i];
            if (dto == null)
            {
                continue;
            }

            displayIndex++;
            // Cell names are the count of non-null items so far, padded to ten digits: the third
            // shown item becomes 0000000003. The grid's name sort therefore keeps list order, and
            // skipped nulls leave no gap.
            var cell = __AddItem(dto, displayIndex.ToString().PadLeft(10, '0'));
            if (cell != null)
            {
                // The first cell is taken unless some cell matches the default id, and then the
                // last match wins. With ids A, B, C and default B, A is taken, B resets and
                // replaces it, and C leaves B.
                if (isDefault)
                {
                    if (dto.uniqueId == this.mDefaultUniqueId)
                    {
                        this.mCurrentItemCell = null;
                    }
                }
                if (this.mCurrentItemCell == null)
                {
                    this.mCurrentItemCell = cell;
                }
            }
        }

        UIGrid gridComponent = _leftGridObj.GetComponent<UIGrid>();
        gridComponent.sorted = true;
        gridComponent.repositionNow = true;
    }

    private ItemCell __AddItem(PackItemDto dto, string name)
    {
        GameObject go = Utility.AddChild(this._leftGridObj, this.mEquipmentItemPrefab, 0f, 0f, 0f);

        NGUITools.AddWidgetCollider(go);

        ItemCell itemCell = go.GetComponent<ItemCell>();
        itemCell.setData(dto, OnItemClick);
        go.name = name;
        return itemCell;
    }

    private void OnItemClick(PackItemDto dto)
    {
        // Treats the static ItemCell.currentItemCell as the cell just clicked, so clicking the
        // already selected cell does nothing. Otherwise the details are redrawn and the scroll bar
        // goes back to 0.
        if (mCurrentItemCell != ItemCell.currentItemCell)
        {
            this.mCurrentItemCell.SetSelect(false);
            ItemCell.currentItemCell.SetSelect(true);
            _ShowEquipmentDetail(dto);
            _rightScrollbar.scrollValue = 0f;
            mCurrentItemCell = ItemCell.currentItemCell;
        }
    }

    private void _ShowEquipmentDetail(PackItemDto dto)
    {
        ItemTipManager.Instance.showItem(dto, _rightEquipDescLabel, null, true);
    }

    private void SetButtonObject(bool isEnabled)
    {
        UIButton[] buttons = _changeButtonObject.GetComponentsInChildren<UIButton>();
        for (int i = 0, count = buttons.Length; i < count; i++)
        {
            // Collider and color are switched together, so a disabled button can't be clicked and
            // doesn't look active.
            buttons[i].collider.enabled = isEnabled;
            buttons[i].UpdateColor(isEnabled, true);
        }
    }

    void OnApplyButtonClicked()
    {
        // The view closes even when no cell is selected or no delegate was given.
        if (mCurrentItemCell != null && mSelectDelegate != null)
        {
            mSelectDelegate(mCurrentItemCell.dto);
        }
        OnCloseButtonClicked();
    }

    void OnCloseButtonClicked()
    {
        ProxyChangeEquipModule.Close();
        if (mCloseViewCallBack != null)
        {
            mCloseViewCallBack();
        }
    }
}
