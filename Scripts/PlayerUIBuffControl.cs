/*
 * Builds the player's small buff bar under a child named "Table", with one BuffItem per buff id,
 * one riding mark and one point mark. Start subscribes to the buff delegate on PlayerBuffControl
 * and sets the riding and goods callbacks. Each new mark is added as a child of the table, which
 * is then flagged to reposition. BuffItem marks are registered with PlayerBuffControl by buff id,
 * so later notifications for the same id update the existing mark.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.goods.dto;

/// <summary>
/// 玩家小状态栏的控制
/// </summary>
public class PlayerUIBuffControl : MonoBehaviour
{
    private const string prefabName = "Prefabs/Module/PlayerBuffPrefab/BuffItem";

    private const string rideBuffPrefabName = "Prefabs/Module/PlayerBuffPrefab/RideBuffItem";

    private const string pointBuffPrefabName = "Prefabs/Module/PlayerBuffPrefab/PointBuffItem";

    private GameObject buffPrefab;

    private GameObject rideBuff;

    private GameObject pointBuff;

    public PlayerUIBuffControl()
    {
    }

    void Start()
    {
        PlayerBuffControl.Instance.callPlayerUIBuff += ShowPlayerUIBuffMark;
        // These are plain assignments, so this control replaces any handler already set on the
        // riding model and the goods model.
        PetRidingModel.Instance.onRidingBuff = ShowPlayerRidingStateBuff;
        PetRidingModel.Instance.onRideOffBuff = RemoveRideBuff;

        PlayerGoodsModel.Instance.OnAddGoods = OnAddGoods;
        PlayerGoodsModel.Instance.OnRemoveGoods = OnRemoveGoods;
    }

    void OnDestroy()
    {
        PlayerBuffControl.Instance.callPlayerUIBuff -= ShowPlayerUIBuffMark;
        PetRidingModel.Instance.onRidingBuff = null;
        PetRidingModel.Instance.onRideOffBuff = null;
    }

    /// <summary>
    /// 显示状态框
    /// </summary>
    public void ShowPlayerUIBuffMark(PlayerBuffNotify notify)
    {
        if (notify == null) { return; }
        GameObject tempObj = PlayerBuffControl.Instance.GetPlayerBuffMark(notify.buffId);
        // An existing mark is reused: its timer is cancelled first, then SetData shows the new
        // notification and starts the timer again.
        if (tempObj != null)
        {
            BuffItem item = tempObj.GetComponent<BuffItem>();
            item.ClearInvoke();
            item.SetData(notify);
            return;
        }

        // The spawned prefab is copied as a child of "Table", and that copy is what gets
        // registered below.
        buffPrefab = NGUITools.AddChild(transform.Find("Table").gameObject, ResourcePoolManager.Instance.SpawnUIPrefab(prefabName) as GameObject);
        if (buffPrefab == null) { return; }
        buffPrefab.GetComponent<BuffItem>().SetData(notify);
        transform.Find("Table").GetComponent<UITable>().repositionNow = true;
        PlayerBuffControl.Instance.SetPlayerBuffMark(notify.buffId, buffPrefab);
    }

    public void ShowPlayerRidingStateBuff()
    {
        // Only one riding mark exists at a time, and later calls are ignored until RemoveRideBuff
        // clears the field.
        if (rideBuff != null)
        {
            return;
        }

        rideBuff = NGUITools.AddChild(transform.Find("Table").gameObject, ResourcePoolManager.Instance.SpawnUIPrefab(rideBuffPrefabName) as GameObject);
        if (rideBuff == null) { return; }
        transform.Find("Table").GetComponent<UITable>().repositionNow = true;
    }

    void RemoveRideBuff()
    {
        Object.Destroy(rideBuff);
        // Clearing the field lets the next riding callback create a new mark.
        rideBuff = null;
    }

    /// <summary>
    /// Goods id 1 drives the point buff: its arrival puts the point buff up (ShowPlayerPointBuff),
    /// its removal stops it.
    /// </summary>
    void OnAddGoods(int id)
    {
        if (id == 1)
        {
            ShowPlayerPointBuff();
            StartFlashPlayerPointBuff();
        }
    }

    void OnRemoveGoods(int id)
    {
        if (id == 1)
        {
            StopFlashPlayerPointBuff();
        }
    }
    /// <summary>
    /// 显示状态框
    /// </summary>
    public void ShowPlayerPointBuff()
    {
        if (pointBuff != null)
        {
            return;
        }

        pointBuff = NGUITools.AddChild(transform.Find("Table").gameObject, ResourcePoolManager.Instance.SpawnUIPrefab(pointBuffPrefabName) as GameObject);
        if (pointBuff == null) { return; }
        transform.Find("Table").GetComponent<UITable>().repositionNow = true;
    }

    /// <summary>
    /// PointBuffItem.UpdateBuff starts the countdown from the dto for goods id 1, while
    /// StopFlashPlayerPointBuff passes null to clear the label, timer and effect.
    /// </summary>
    public void StartFlashPlayerPointBuff()
    {
        if (pointBuff != null)
        {
            pointBuff.GetComponent<PointBuffItem>().UpdateBuff(PlayerGoodsModel.Instance.GetPlayerGoodsDto(1));
        }
    }

    public void StopFlashPlayerPointBuff()
    {
        if (pointBuff != null)
        {
            pointBuff.GetComponent<PointBuffItem>().UpdateBuff(null);
        }
    }

    void RemovePlayerPointBuff()
    {
        Object.Destroy(pointBuff);
        pointBuff = null;
    }
}
