/*
 * Holds the client copy of the player's backpack as one shared instance and keeps it in step with
 * the server. A full list arrives from update() through OnBackpackResponse and setDto. Item and
 * capacity notifications come in through ExcuteDto and are merged into the same list by slot
 * index. After a full load or an item merge, the list is re-sorted by item id, the matching
 * delegate is raised and the near-full guide is refreshed. Use requests are routed by the prop's
 * logic id to a handler in useLogics, or else to the default handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;

public class PacketModel : IDtoListenerExcute
{
    private static readonly PacketModel instance = new PacketModel();

    public static int PAGE_COUNT = 15;

    public delegate void OnPacketUpDateDelegate();

    /// <summary>
    /// Raised after a full backpack load in setDto.
    /// </summary>
    public OnPacketUpDateDelegate OnPacketUpDate;

    public delegate void OnPacketItemUpDateDelegate();

    /// <summary>
    /// Raised after updateItem has merged a notification.
    /// </summary>
    public OnPacketItemUpDateDelegate OnPacketItemUpDate;

    public delegate void OnPacketCapabillityUpDateDelegate();

    /// <summary>
    /// Raised when a capacity notification changes the slot count of a loaded backpack.
    /// </summary>
    public OnPacketCapabillityUpDateDelegate OnPacketCapabillityUpDate;

    public delegate void OnPacketItemUpdateNotify(PackItemNotify notify);

    /// <summary>
    /// Receives the raw notification before it is merged, including when no backpack is loaded yet.
    /// </summary>
    public OnPacketItemUpdateNotify onPacketItemUpdateNotify;

    /// <summary>
    /// The last backpack sent by the server. It is null until the first response, and notifications
    /// change its item list in place.
    /// </summary>
    private BackpackDto _dto;

    private PackItemUserLogicDef defPropUseLogic; //默认逻辑

    /// <summary>
    /// Maps a prop's logic id to its use handler. Ids not in the map fall back to defPropUseLogic,
    /// which is also passed to each handler as its base.
    /// </summary>
    private Dictionary<int, IPropUseLogic> useLogics;

    /// <summary>
    /// 背包的初始化总该是这样的
    /// </summary>
    public PacketModel ()
    {
        useLogics = new Dictionary<int, IPropUseLogic> ();

        defPropUseLogic = new PackItemUserLogicDef (null);

        // Logic ids 22 and 33 share the buff handler type, each with its own instance.
        useLogics.Add (35, new HelpBookPropLogic (defPropUseLogic));
        useLogics.Add (31, new TreasurePropLogic (defPropUseLogic));
        useLogics.Add (22, new PlayerbuffPropLogic (defPropUseLogic));
        useLogics.Add (33, new PlayerbuffPropLogic (defPropUseLogic));

        // Registers this object so that both notification types reach ExcuteDto.
        ListenerRegister.regDtoExcuter (typeof(PackItemNotify), this);
        ListenerRegister.regDtoExcuter (typeof(BackpackCapabillityNotify), this);
    }

    public static PacketModel Instance {
        get {
            return instance;
        }
    }

    public void ExcuteDto (object dto)
    {
        if (dto is PackItemNotify) {
            PackItemNotify output = dto as PackItemNotify;
            if (onPacketItemUpdateNotify != null) {
                onPacketItemUpdateNotify (output);
            }
            // updateItem needs a loaded backpack, so a PackItemNotify that arrives before the
            // first backpack response is not applied locally.
            if (_dto != null)
                updateItem (output);
        }
        if (dto is BackpackCapabillityNotify) {
            BackpackCapabillityNotify output = dto as BackpackCapabillityNotify;
            setPageOpened (output.newCapability);
        }
    }

    #region
    public void update ()
    {
        // Shows an empty loading text and passes only a success callback, OnBackpackResponse.
        ServiceRequestAction.requestServer (BackpackService.getBackpack (), string.Empty, OnBackpackResponse);
    }

    private void OnBackpackResponse (GeneralResponse e)
    {
        // A reply that is not a BackpackDto becomes null, and setDto then leaves the current
        // backpack unchanged.
        setDto (e as BackpackDto);
    }

    private void setDto (BackpackDto dto)
    {
        if (dto != null) {
            _dto = dto;
            if (null != _dto.dtos)
                _dto.dtos.Sort (ItemCompare);
            if (OnPacketUpDate != null) {
                OnPacketUpDate ();
            }
            CheckPacketFull ();
        }
    }

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns>The data.</returns>
    public List<PackItemDto> getData ()
    {
        // Returns the live list, not a copy, so callers see later merges and sorts.
        if (null == _dto || null == _dto.dtos)
            return null;
        return _dto.dtos;
    }

    /// <summary>
    /// Gets the capability.
    /// </summary>
    /// <returns>The capability.</returns>
    public int getCapability ()
    {
        // Requires a backpack to have been loaded first, as do the capacity checks below.
        return _dto.capability;
    }

    /// <summary>
    /// Gets the max capability.
    /// </summary>
    /// <returns>The max capability.</returns>
    public int getMaxCapability ()
    {
        return _dto.maxCapability;
    }

    /// <summary>
    /// Ises the capability.
    /// </summary>
    /// <returns><c>true</c>, if capability was ised, <c>false</c> otherwise.</returns>
    /// 
    public bool isMaxCapability ()
    {
        return _dto.capability == _dto.maxCapability;
    }

    public int getItemCount ()
    {
        int count = 0;
        for (int i = 0; i < _dto.dtos.Count; ++i) {
            PackItemDto dto = _dto.dtos [i];
            // Counts occupied slots: entries with a positive count and an item, skipping items
            // flagged to ignore capacity. Each stack counts once, whatever its size.
            if (null != dto && dto.count > 0 && null != dto.item) {
                if (!dto.item.ignoreCapacity) {//如果不忽律包裹数目
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// /判断包裹是否快满了
    /// </summary>
    /// <returns><c>true</c>, if almost full was ised, <c>false</c> otherwise.</returns>
    public bool IsAlmostFull ()
    {
        // Example: capacity 60 with 57 counted slots leaves 3, so this returns true; with 56 slots
        // it leaves 4 and returns false.
        return _dto.capability - getItemCount () <= 3;// 三个道具以下的空格算为已满
    }

    /// <summary>
    /// Ises the capability.
    /// </summary>
    /// <returns><c>true</c>, if capability was ised, <c>false</c> otherwise.</returns>
    /// 
    public bool IsFull ()
    {
        // Also true when counted slots exceed the capacity, since the difference then goes below
        // zero.
        return _dto.capability - getItemCount () <= 0;
    }

    public List<PackItemDto> getDataWithOutMissionItem ()
    {
        // Returns null rather than an empty list when nothing is loaded or the list is empty.
        // Otherwise the filter matches getItemCount.
        if (null == _dto || null == _dto.dtos || _dto.dtos.Count == 0)
            return null;

        List<PackItemDto> l = new List<PackItemDto>();
        for (int i = 0; i < _dto.dtos.Count; ++i) {
            PackItemDto dto = _dto.dtos [i];
            if (null != dto && dto.count > 0 && null != dto.item) {
                if (!dto.item.ignoreCapacity) {//如果不忽律包裹数目
                    l.Add(dto);
                }
            }
        }

        return l;
    }

    public List<PackItemDto> getPacketItemListByPackTypeID (int type)
    {
        if (null == _dto || null == _dto.dtos || _dto.dtos.Count == 0)
            return null;

        List<PackItemDto> l = new List<PackItemDto> ();
        for (int i = 0; i < _dto.dtos.Count; ++i) {
            PackItemDto dto = _dto.dtos [i];
            if (null != dto && dto.count > 0) {
                // Keeps stacks with a positive count whose tab type matches.
                if (dto.item.tabType == type) {
                    l.Add (dto);
                }
            }
        }

        return l;
    }

    public List<PackItemDto> getPacketItemListByItemType (int type)
    {
        if (null == _dto || null == _dto.dtos || _dto.dtos.Count == 0)
            return null;

        List<PackItemDto> l = new List<PackItemDto> ();
        for (int i = 0; i < _dto.dtos.Count; ++i) {
            PackItemDto dto = _dto.dtos [i];
            if (null != dto && dto.count > 0) {
                // Same scan on item type, for example type 5 for the dress items handled by the
                // default use logic.
                if (dto.item.itemType == type) {
                    l.Add (dto);
                }
            }
        }

        return l;
    }

    /// <summary>
    /// Applies one notification. Updated slots replace the local entry with the same index or are
    /// appended, and deleted slots are removed by index. Listeners and the near-full guide are then
    /// refreshed. Requires a loaded backpack, which ExcuteDto checks.
    /// </summary>
    private void updateItem (PackItemNotify notify)
    {
        if (null != notify.updateItems) {
            //有更新
            int count = 0;
            StringBuilder sb = new StringBuilder ();
            for (int i = 0, max = notify.updateItems.Count; i < max; ++i) {
                PackItemDto dto = notify.updateItems [i];
                bool isExist = false;
                for (int j = 0, max2 = _dto.dtos.Count; j < max2; ++j) {
                    PackItemDto localDto = _dto.dtos [j];
                    if (localDto.index == dto.index) {
                        // The change is signed, so reductions also reach the tip text and the
                        // total. Example: a slot holding 3 that is updated to 5 adds 2 and appends
                        // "name x2".
                        int increaseCount = dto.count - localDto.count;
                        count += increaseCount;
                        _dto.dtos [j] = dto;
                        isExist = true;
                        sb.Append (AppUtils.createColorText (dto.item.name, PackItemUtils.getItemNameColorStr (dto.item.quality)) + "x" + increaseCount + " ");
                        
                        // A change of zero is logged as a loss.
                        if (increaseCount > 0) {
                            ItemGetAnalytics (notify.traceType, dto.item.name, dto.item.quality);
                        } else {
                            ItemLoseAnalytics (notify.traceType, dto.item.name, dto.item.quality);
                        }

                        break;
                    }
                }
                if (!isExist) {
                    sb.Append (AppUtils.createColorText (dto.item.name, PackItemUtils.getItemNameColorStr (dto.item.quality)) + "x" + dto.count + " ");
                    
                    ItemGetAnalytics (notify.traceType, dto.item.name, dto.item.quality);
                    // A new slot counts its whole stack as gained. Example: the +2 above plus a
                    // new stack of 1 totals 3, so the tip is shown. A gain of 2 with a loss of 3
                    // totals -1, and nothing is shown.
                    count += dto.count;
                    _dto.dtos.Add (dto);                    
                }
                
                // Runs for every updated entry, existing or new, whatever its count change.
                GuideManager.Instance.ActiveNewPackItem(dto);
            }

            _dto.dtos.Sort(ItemCompare);

            if (count > 0) { // 只有获得物品大于0个时才有获得物品提示
                // Trace 605 skips the new equipment guide; the next check lists the traces that
                // skip the tip.
                if (notify.traceTypeId != 605) {
                    CheckNewEquipGuide(notify);
                }
                  
                if (notify.traceTypeId != 604 && notify.traceTypeId != 605 && notify.traceTypeId != 1001 && notify.traceTypeId != 1902
                    && notify.traceTypeId != 2303 && notify.traceTypeId != 501 && notify.traceTypeId != 502) {
                    
                    TipManager.AddGreenTip (I18nMessagesManager.gettext("获得物品: ") + sb.ToString ());
                }            
                        
            }
            
        }
        
        //删除
        if (null != notify.deleteItems) {
            // Deletions run after the sort. Each index removes at most one entry, and an index
            // that is not found is ignored.
            foreach (int deleteIndex in notify.deleteItems) {
                for (int i = 0, max = _dto.dtos.Count; i < max; ++i) {
                    if (_dto.dtos [i].index == deleteIndex) {
                        ItemLoseAnalytics (notify.traceType, _dto.dtos [i].item.name, _dto.dtos [i].item.quality);
                        _dto.dtos.RemoveAt (i);
                        // The loop bound was taken before RemoveAt shrank the list, so the break
                        // is what stops reads past its end.
                        break;
                    }
                }
            }
        }
        
        if (OnPacketItemUpDate != null) {
            OnPacketItemUpDate ();
        }
        
        CheckPacketFull ();
    }

    /// <summary>
    /// A null trace type is logged under a fixed unknown-source label, and traces 604 and 605 are
    /// not logged. The event value is the name, "_" and the quality.
    /// </summary>
    private void ItemGetAnalytics (TraceType traceType, string name, int quality)
    {
        if (null != traceType) {
            if (traceType.id == 604 || traceType.id == 605)
                return;    
                    
            UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext("物品获得"), traceType.name, name + "_" + quality);   
        } else {
            UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext("物品获得"), I18nMessagesManager.gettext("未知途径"), name + "_" + quality);
        }
    }
    
    /// <summary>
    /// Same rules as ItemGetAnalytics, applied to losses.
    /// </summary>
    void ItemLoseAnalytics (TraceType traceType, string name, int quality)
    {
        if (null != traceType) {
            if (traceType.id == 604 || traceType.id == 605)
                return;    
            UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext("物品失去"), traceType.name, name + "_" + quality);
        } else {
            UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext("物品失去"), I18nMessagesManager.gettext("未知途径"), name + "_" + quality);
        }
    }
    
    /// <summary>
    /// 检查新装备给出的引导
    /// </summary>
    /// <param name="notify">更新通知</param>
    void CheckNewEquipGuide (PackItemNotify notify)
    {
        PackItemDto item = null;
        // Only the first equipment in the update list triggers the guide. It may be an entry whose
        // count went down, since the caller checks only the total.
        for (int i = 0, max = notify.updateItems.Count; i < max; ++i) {
            PackItemDto dto = notify.updateItems [i];
            if (dto.item is Equipment) {
                // 有新装备
                item = dto;
                break;
            }
        }
        if (item != null) {           
            GuideManager.Instance.ActiveGuideChangeNewEquip(item);
        }
    }
    
    void CheckPacketFull ()
    {
        // Same threshold as IsAlmostFull: with capacity 60, 57 counted slots turn the guide on and
        // 56 turn it off.
        if (getItemCount () >= getCapability () - 3) {
            GuideManager.Instance.ActiveGuidePacketFull (true);
        } else {
            GuideManager.Instance.ActiveGuidePacketFull (false);
        }
    }
    
    /// <summary>
    /// Capacity notifications that arrive before the first backpack load are dropped.
    /// </summary>
    private void setPageOpened (int openSize)
    {
        if (_dto != null) {
            _dto.capability = openSize;
            if (OnPacketCapabillityUpDate != null) {
                OnPacketCapabillityUpDate ();
            }
        }
    }

    /// <summary>
    /// 获得某个道具在包裹中的总数量
    /// </summary>
    /// <param name="propID">道具Id.</param>
    public int getPropNumByID (int propID)
    {
        if (null == _dto || null == _dto.dtos || _dto.dtos.Count == 0)
            return 0;
        int num = 0;
        for (int i = 0, max = _dto.dtos.Count; i < max; ++i) {
                
            PackItemDto dto = _dto.dtos [i];
            // Sums every stack of the item; for example, stacks of 99 and 12 give 111.
            if (null != dto && dto.count >= 1) {
                if (dto.itemId == propID)
                    num += dto.count;
            }
        }
        return num;
    }

    public void usePropByID (int propId)
    {
        if (null == _dto || null == _dto.dtos || _dto.dtos.Count == 0)
            return;
        for (int i = 0, max = _dto.dtos.Count; i < max; ++i) {                
            PackItemDto dto = _dto.dtos [i];
            // Uses the first entry with that item id in the sorted list; entries with a zero count
            // are not skipped here.
            if (null != dto && dto.itemId == propId) {
                useProp (dto);
                break;
            }
        }
    }

    public void useProp (PackItemDto packItem)
    {
        // Items that are not Props are ignored. Props are routed by logic id, falling back to the
        // default handler.
        if (packItem.item is Props) {
            Props module = packItem.item as Props;
            if (useLogics.ContainsKey (module.logicId)) {
                IPropUseLogic pUL = useLogics [module.logicId];
                pUL.usePropByPos (packItem);
            } else {
                defPropUseLogic.usePropByPos (packItem);
            }    
        }        
    }

    /// <summary>
    /// Same routing as useProp, passing the amount on.
    /// </summary>
    public void multiDoPropUse (PackItemDto packItem, int num)
    {                   
        if (packItem.item is Props) {
            Props module = packItem.item as Props;
            if (useLogics.ContainsKey (module.logicId)) {
                IPropUseLogic pUL = useLogics [module.logicId];
                pUL.multiUseProByPos (packItem, num);
            } else {
                defPropUseLogic.multiUseProByPos (packItem, num);
            }    
        }
    }

    /// <summary>
    /// /还有道具从栏位中出售多少个
    /// </summary>
    /// <param name="srcPos">Sr position.</param>
    /// <param name="amount">Amount.</param>
    public void soldProp (int srcPos, int amount)
    {        
        // Only a success tip is given here. No error callback is passed, and this call does not
        // change local slots.
        ServiceRequestAction.requestServer (BackpackService.sold (srcPos, amount), I18nMessagesManager.gettext("出售物品"), (e) => {
            TipManager.AddGreenTip (I18nMessagesManager.gettext("成功出售物品"));
        });
    }


    public static int ItemCompare (PackItemDto lhs, PackItemDto rhs)
    {
        // Orders by item id, ascending. Entries with the same id have no guaranteed order, since
        // List.Sort is not stable.
        return lhs.itemId.CompareTo (rhs.itemId);
    }

    public BackpackDto GetBackpackDto ()
    {
        return _dto;
    }

    public PackItemDto GetPackItemDto (int index)
    {
        // Searches by slot index, not by list position, and returns null if no entry has that
        // index.
        for (int i = 0, max = _dto.dtos.Count; i < max; ++i) {
            if (_dto.dtos [i].index == index)
                return _dto.dtos [i];
        }
        return null;
    }

    /// <summary>
    /// 判断背包中的空闲空间是否足够装入特定数量的某物品
    /// </summary>
    /// <returns><c>true</c>, if enough was ised, <c>false</c> otherwise.</returns>
    /// <param name="itemId">Item identifier.</param>
    /// <param name="num">Count.</param>
    public bool IsEnough (int itemId, int num)
    {
        return GetAvaliableSpaceForItemId (itemId) >= num;
    }

    /// <summary>
    /// 计算能放下某个道具的空闲空间，空位置和不足一堆的计算为可用空间，在计算空余位置是不考虑时装与装备的占用问题
    /// </summary>
    /// <returns>The avaliable space for item identifier.</returns>
    /// <param name="itemId">Item identifier.</param>
    public int GetAvaliableSpaceForItemId (int itemId)
    {
        // Looks up the item definition for its stack size. An unknown id logs an error and reports
        // no space.
        XYItem item = DataCache.getDtoByCls<GeneralItem> (itemId) as XYItem;
        if (item == null) {
            Debug.LogError ("item == null , the id is " + itemId);
            return 0;
        }
        
        int restOfSpace = 0;//已有的仍可放的空间
        
        for (int i = 0, max = _dto.dtos.Count; i < max; ++i) {
            PackItemDto packItem = _dto.dtos [i];
            if (packItem.itemId == itemId) {
                // Each existing stack of the item adds its remaining room.
                restOfSpace += item.maxOverlay - packItem.count;
            }
        }
        
        Debug.Log ("rest of space is " + restOfSpace);

        int amount = _dto.capability - getItemCount ();

        if (amount < 0)
            amount = 0;
        
        // Negative free-slot counts were clamped to zero. Example: with a stack size of 99, stacks
        // of 50 and 99 give 49. Capacity 40 with 38 counted slots then adds 2 x 99, for 247.
        restOfSpace += amount * item.maxOverlay;

        Debug.Log ("rest of space is " + restOfSpace);

        return restOfSpace;
    }

    #endregion

}
