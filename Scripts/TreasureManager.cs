/*
 * Singleton bookkeeping for treasure maps. It keeps a dictionary of used maps keyed by item unique
 * id, filled from the server by Setup and updated by TreasureController. It also keeps a single
 * using entry of item id and treasure id, guarded by SetTreasureToUsing and ClearUsingTreasure so
 * only one map counts as in use at a time.
 */
using System.Collections.Generic;

using GeckoTreasures = System.Collections.Generic.Dictionary<string, int>;

using cn.gecko.broadcast;
using com.obrevel.xy.modules.treasure.dto;
using com.obrevel.xy.services;
using UnityEngine;

public class TreasureManager
{
    private static readonly TreasureManager instance = new TreasureManager();
    public static TreasureManager Instance
    {
        get
        {
            return instance;
        }
    }

    public void Setup()
    {
        GeneralRequest @event = TreasureService.getTreasures();
        // The response handler adds each returned entry to the used dictionary.
        ServiceRequestAction.requestServer(@event, string.Empty, OnTreasureInfoSuccessed);
    }

    // 正使用的藏宝图
    private string mItemUniqueId;
    private int mTreasureId;

    /// <summary>
    /// 已使用过的藏宝图，key-物品的唯一ID, value-藏宝图Id
    /// </summary>
    private GeckoTreasures mUsedTreasureDict = new GeckoTreasures();

    private void OnTreasureInfoSuccessed(GeneralResponse response_)
    {
        PlayerTreasuresDto playerTreasuresDto = response_ as PlayerTreasuresDto;
        List<PlayerTreasureDto> playerTreasures = playerTreasuresDto.playerTreasures;
        for (int i = 0, to = playerTreasures.Count; i < to; i++)
        {
            PlayerTreasureDto item = playerTreasures[i];

            AddUsedTreasure(item.packItemUniqueId, item.treasureId);
        }
    }

    public int GetTreasureIdByUniqueId(string itemUniqueId_)
    {
        // Returns 0 for an unknown id.
        if (mUsedTreasureDict.ContainsKey(itemUniqueId_))
        {
            return mUsedTreasureDict[itemUniqueId_];
        }

        return 0;
    }

    public void AddUsedTreasure(string itemUniqueId_, int treasureId_)
    {
        // A duplicate key keeps the first treasure id instead of throwing. Keys must be non-null,
        // since Dictionary throws on a null key.
        if (mUsedTreasureDict.ContainsKey(itemUniqueId_))
        {
            return;
        }

        mUsedTreasureDict.Add(itemUniqueId_, treasureId_);
    }

    public void RemoveUsedTreasure(string itemUniqueId_)
    {
        // Removing an absent key leaves the dictionary unchanged.
        mUsedTreasureDict.Remove(itemUniqueId_);
    }

    #region using treasure

    public string GetCurrentUsingTreasureItemUniqueId()
    {
        return mItemUniqueId;
    }

    public int GetCurrentUsingTreasureId()
    {
        return mTreasureId;
    }

    public void SetTreasureToUsing(string itemUniqueId_, int treasureId_)
    {
        // An entry already in use is kept and the new one is dropped with an error log, so callers
        // must clear first.
        if (TreasureIsUsing())
        {
            Debug.LogError("TreasureIsUsing == true");
            return;
        }

        mItemUniqueId = itemUniqueId_;
        mTreasureId = treasureId_;
    }

    public void ClearUsingTreasure()
    {
        mItemUniqueId = null;
        mTreasureId = 0;
    }

    public bool TreasureIsUsing()
    {
        // Both null and empty count as not in use, matching what ClearUsingTreasure sets.
        return !string.IsNullOrEmpty(mItemUniqueId);
    }
    #endregion
}
