/*
 * Shows pack items whose item type is 0 as draggable BlendItem entries in a left grid, and sends
 * the unique ids of whatever sits in the decompose slots to the server as one request.
 * ViewWillAppear builds the grid only when isVaild holds. InitItems fills the grid and then
 * attaches a condition to every slot in _slots, so only equipment that has a fall item can be
 * placed. Each grid entry carries a TSInvGameItem whose Data is the source PackItemDto. The click
 * handler reads that Data back from the slots when it builds the id list.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.player.msg;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class DecomposeController : IntensifyBaseController
{
    public GameObject _leftGridObj;

    public List<TSStorageSlot> _slots;

    /// <summary>
    /// Template loaded once in Init and cloned for every grid entry by AddEquipmentItem, so Init
    /// must run before InitItems.
    /// </summary>
    GameObject mListItemPrefab;

    public DecomposeController()
    {
    }

    protected override void Init()
    {
        base.Init();

        mListItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/BlendItem") as GameObject;
    }

    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);

        // With no valid target the grid and slot conditions are never set up, so the slots stay
        // without the fall-item check.
        if (!isVaild)
        {
            Debug.LogError("equipmentDto == null || extraObject == null ,please assgin a valid value by code");
            return;
        }

        InitItems();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        TSStorageSlot.ClearAll();
    }

    private void InitItems()
    {
        InitLeftItems();
        InitSlots();
    }

    private void InitLeftItems()
    {
        List<PackItemDto> originalList = PacketModel.Instance.getData();

        int capability = PacketModel.Instance.getCapability();
        int itemCount = PacketModel.Instance.getItemCount();

        int currentCount = 0;

        // More items than capacity is treated as corrupt data: the grid is left empty and not
        // repositioned.
        if (itemCount > capability)
        {
            Debug.LogError("itemCount > capability!!!");
            return;
        }

        // Only the first itemCount entries of the list are read. currentCount counts only the
        // items that pass the filter, so entry names stay consecutive when items are skipped.
        for (int i = 0; i < itemCount; i++)
        {
            PackItemDto dto = originalList[i];

            XYItem xyItem = IntensifyItemController.GetXYItem(dto.itemId);
            if (xyItem != null && xyItem.itemType == 0)
            {
                // Zero padding makes the name sort order match the count order when the grid sorts
                // children by name, e.g. the 3rd accepted item becomes "0000000003" and the 12th
                // "0000000012", so "12" cannot sort before "3".
                string name = (currentCount + 1).ToString();
                name = name.PadLeft(10, '0');

                AddEquipmentItem(dto, name, xyItem.name, xyItem.icon, dto.count);
                ++currentCount;
            }
        }

        UIGrid uiGrid = _leftGridObj.GetComponent<UIGrid>();
        // Sorting plus repositionNow lays out the new children once, after all of them have been
        // added.
        uiGrid.sorted = true;
        uiGrid.repositionNow = true;
    }

    private void InitSlots()
    {
        for (int i = 0, count = _slots.Count; i < count; ++i)
        {
            TSStorageSlot slot = _slots[i];
            // Every slot gets the same check, so an item is rejected in any slot when its
            // equipment has no fall item.
            slot.onCustomCondition = OnCustomConditionLimit;
        }
    }

    private void AddEquipmentItem(PackItemDto dto_, string name_, string itemName, string icon_, int count_)
    {
        GameObject item = Utility.AddChild(_leftGridObj, mListItemPrefab);
        item.name = name_;

        TSStorageSlot slot = item.GetComponent<TSStorageSlot>();

        BlendItem blendItem = item.GetComponent<BlendItem>();
        blendItem.GemId = dto_.itemId;
        blendItem.Number = count_;

        // The entry object receives the slot's events.
        slot.eventReceiver = item;

        TSInvGameItem gameItem = new TSInvGameItem();
        gameItem.IconName = icon_;
        gameItem.ItemType = -1;
        gameItem.Data = dto_;
        gameItem.Count = count_;
        // Data keeps the whole PackItemDto so that GetSlotIdList and OnCustomConditionLimit can
        // recover it from the slot later.
        gameItem.Quality = dto_.item.quality;

        slot.gameItem = gameItem;
    }

    private void AddEmptyEquipmentItem(string name_)
    {
    }

    private bool OnCustomConditionLimit(TSInvGameItem selfItem_, TSInvGameItem item_)
    {
        PackItemDto packDto = item_.Data as PackItemDto;
        Equipment equipment = IntensifyItemController.GetEquipment(packDto.itemId);
        // A fallItemId of 0 blocks placement; a red tip is shown and false is returned.
        if (equipment.fallItemId == 0)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("此装备不可分解!"));
            return false;
        }

        return true;
    }

    private string GetSlotIdList()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        for (int i = 0, count = _slots.Count; i < count; ++i)
        {
            TSStorageSlot slot = _slots[i];

            if (slot.gameItem != null)
            {
                object obj = slot.gameItem.Data;
                PackItemDto packDto = obj as PackItemDto;
                if (packDto != null)
                {
                    // Commas go only between ids, e.g. slots holding ids 11 and 42 with one empty
                    // slot in between give "11,42". Empty slots and slots whose Data is not a
                    // PackItemDto add nothing.
                    if (sb.Length > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(packDto.uniqueId);
                }
            }
        }

        return sb.ToString();
    }

    private void OnDecomposeButtonClicked()
    {
        string slotList = GetSlotIdList();
        // Empty slots send no request.
        if (string.IsNullOrEmpty(slotList))
            return;

        cn.gecko.broadcast.GeneralRequest request = PetEquipmentService.decompose(slotList);
        ServiceRequestAction.requestServer(request, "Decomposing!",
            OnDecomposeRequestSuccessed);
    }

    private void OnDecomposeRequestSuccessed(cn.gecko.broadcast.GeneralResponse response)
    {
        // Only a tip is shown; the grid and slots are not rebuilt here.
        TipManager.AddGreenTip("Completed!");
    }
}
