/*
 * Keeps the local player's buff state in one shared instance: the buff list on the player model,
 * the UI mark object for each buff id, the escort container and escort NPC cell, and the handle of
 * the last buff window opened. Buff notifications reach the UI through delegates that views
 * subscribe to, so those calls do nothing when no view is listening. BuffItem and
 * PlayerUIBuffControl register, look up and destroy marks through the dictionary here. The
 * escort-finish path checks the player's buff list for buff id 1001 before asking the server to
 * stop the escort.
 */
using com.obrevel.xy.modules.player.dto;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家状态控制
/// </summary>
public class PlayerBuffControl
{
    private PlayerBuffControl()
    {
        playerBuffMarkDic = new Dictionary<int, GameObject>();
    }

    /// <summary>
    /// The static initializer builds the instance eagerly, so the dictionary exists before any
    /// caller uses Instance.
    /// </summary>
    private static readonly PlayerBuffControl instance = new PlayerBuffControl();

    public static PlayerBuffControl Instance { get { return instance; } }
    /// <summary>
    /// This is a multicast delegate: PlayerUIBuffControl attaches with += and detaches with -= when
    /// it is destroyed.
    /// </summary>
    public OnPlayerUIBuffDelegate callPlayerUIBuff;
    public CallBcakShowPlayerEscortContainer _callBcakShowPlayerEscortContainer;

    /// <summary>
    /// 显示玩家UI状态
    /// </summary>
    /// <param name="notify"></param>
    public void ShowPlayerUIBuffMark(PlayerBuffNotify notify)
    {
        if (callPlayerUIBuff != null)
        {
            callPlayerUIBuff(notify);
        }
    }

    private Dictionary<int, GameObject> playerBuffMarkDic;
    /// <summary>
    /// A buff id that is already present keeps its first object, and later registrations for the
    /// same id are ignored.
    /// </summary>
    public void SetPlayerBuffMark(int buffId, GameObject markObj)
    {
        if (playerBuffMarkDic == null)
        {
            playerBuffMarkDic.Add(buffId, markObj);
        }
        if (!playerBuffMarkDic.ContainsKey(buffId))
        {
            playerBuffMarkDic.Add(buffId, markObj);
        }
    }

    /// <summary>
    /// 获取Buff Mark
    /// </summary>
    /// <param name="buffId"></param>
    /// <returns></returns>
    public GameObject GetPlayerBuffMark(int buffId)
    {
        if (playerBuffMarkDic == null)
            return null;
        if (playerBuffMarkDic.ContainsKey(buffId))
            return playerBuffMarkDic[buffId];
        return null;
    }

    /// <summary>
    /// 获取Dic
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, GameObject> GetPlayerBuffDic()
    {
        return playerBuffMarkDic;
    }

    /// <summary>
    /// The parent UITable is read before the mark is destroyed, then the entry is removed and the
    /// table is flagged to reposition so the remaining marks close the gap.
    /// </summary>
    public void DestroyBuffMark(int buffId)
    {
        if (playerBuffMarkDic.ContainsKey(buffId) && playerBuffMarkDic[buffId] != null)
        {
            UITable table = (playerBuffMarkDic[buffId].transform.parent as Transform).GetComponent<UITable>();
            NGUITools.Destroy(playerBuffMarkDic[buffId]);
            playerBuffMarkDic.Remove(buffId);
            if (table != null)
            {
                table.repositionNow = true;
            }
            // Closes the window whose handle BuffItem stored when its click window opened.
            WindowManager.CloseViewByWindowHandleID(instance.BuffWindowHandleId);
        }
    }
    public delegate void OnPlayerUIBuffDelegate(PlayerBuffNotify notify);

    public int BuffWindowHandleId { get; set; }

    private GameObject escortContainer;
    public void SetEscortContainerObj(GameObject _escortContainer)
    {
        escortContainer = _escortContainer;
    }
    public GameObject GetEscortContainerObj()
    {
        return escortContainer;
    }




    public delegate void CallBcakShowPlayerEscortContainer(PlayerBuffNotify notify, bool b);
    #region Escort Experiment
    /// <summary>
    /// 显示玩家护送容器
    /// </summary>
    /// <param name="notify"></param>
    public void ShowPlayerEscortContainer(PlayerBuffNotify notify, bool b)
    {
        if (_callBcakShowPlayerEscortContainer != null)
        {
            _callBcakShowPlayerEscortContainer(notify, b);
        }
    }
    #endregion



    /// <summary>
    /// 玩家添加Buff
    /// </summary>
    /// <param name="notify"></param>
    public void UpdateAddPlayerbuffs(PlayerBuffNotify notify)
    {
        // Every entry with the same buff id is replaced by the new notification, and the
        // notification is appended only when none matched.
        List<PlayerBuffNotify> playerBuffs = PlayerModel.Instance.GetPlayer().buffs;
        bool add = false;
        for (int i = 0, n = playerBuffs.Count; i < n; i++)
        {
            if (playerBuffs[i].buffId == notify.buffId)
            {
                playerBuffs[i] = notify;
                add = true;
            }
        }
        if (add == false)
        {
            playerBuffs.Add(notify);
        }
    }

    /// <summary>
    /// 玩家移除Buff
    /// </summary>
    /// <param name="notify"></param>
    public void RemovePlayerbuff(PlayerBuffNotify notify)
    {
        List<PlayerBuffNotify> playerBuffs = PlayerModel.Instance.GetPlayer().buffs;
        // Walking from the end keeps the indexes of entries not yet visited valid while entries
        // are removed.
        for (int i = playerBuffs.Count - 1; i >= 0; i--)
        {
            if (playerBuffs[i].buffId == notify.buffId)
            {
                playerBuffs.Remove(playerBuffs[i]);
            }
        }
    }

    /// <summary>
    /// 游戏进行赛用来添加本人身上所有Buff
    /// </summary>
    public void EnterWorldCheckBuff()
    {
        // Replays every non-null buff on the player into the UI through the same delegates used
        // for live notifications.
        List<PlayerBuffNotify> playerbuffs = PlayerModel.Instance.GetPlayer().buffs;
        foreach (PlayerBuffNotify notify in playerbuffs)
        {
            if (notify != null)
            {
                // For the escort buff, the escort flag and container are restored before its mark
                // is shown.
                if (notify.buffId == 1001)
                {
                    // 如果正在押镖时重登，则启动寻路自动跟随Npc功能。
                    MissionGuidePathFinder.Instance.InEscortMark = true;
                    ShowPlayerEscortContainer(notify, false);
                }
                ShowPlayerUIBuffMark(notify);
            }
        }
    }

    #region 判断是否有正在押镖Buffer
    public delegate void CallWhenEscortTimeUp(PlayerBuffNotify notify);
    public CallWhenEscortTimeUp callWhenEscortTimeUp;
    public void WhenEscortTimeUp(PlayerBuffNotify notify)
    {
        if (callWhenEscortTimeUp != null)
        {
            callWhenEscortTimeUp(notify);
        }
    }
    #endregion

    #region 判断Player是否正在押镖
    public void SetEscortNpcCell(GameObject cell)
    {
        escortCell = cell;
    }
    public GameObject GetEscortNpcCell()
    {
        return escortCell;
    }
    private GameObject escortCell;
    /// <summary>
    /// 做护送镖物品完成后的封台
    /// </summary>
    public void DoWhenEscortFinish()
    {
        // The stop request is sent only when the player's buff list holds buff id 1001; otherwise
        // a red tip is shown.
        if (JudgeIsPlayerHasEscortBuff())
        {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.EscortService.stopEscort(), string.Empty, StopEscortSuccess, StopEscortFail);
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您目前没有在押镖"));
        }
    }

    private void StopEscortSuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        // The response is cast to EscortResultDto, and its items go to AppUtils.GetItemDtos only
        // when success is set.
        com.obrevel.xy.modules.escort.dto.EscortResultDto escortResult = e as com.obrevel.xy.modules.escort.dto.EscortResultDto;
        if (escortResult.success)
        {
            AppUtils.GetItemDtos(escortResult.items, true);
        }
    }

    private void StopEscortFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }

    private bool JudgeIsPlayerHasEscortBuff()
    {
        List<PlayerBuffNotify> playerBuffs = PlayerModel.Instance.GetPlayer().buffs;
        // Both an empty list and a list without buff id 1001 give false.
        if (playerBuffs.Count != 0)
        {
            for (int i = 0, n = playerBuffs.Count; i < n; i++)
            {
                if (playerBuffs[i].buffId == 1001)
                {
                    return true;
                }
            }
        }
        else
        {
            return false;
        }
        return false;
    }
    #endregion
}
