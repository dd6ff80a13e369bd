/*
 * Shows the remaining time of an escort buff and sends the player toward the escort NPC. SetNotify
 * registers UpdateEscortRemainTime with the CoolDownManager under a key built from the buff id,
 * and OnDestroy removes it with the same key, so the stored notify decides both.
 */
using UnityEngine;
using System;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.data;
public class EscortContainer : MonoBehaviour {
    public Npc npc;//是移动到这个NPC处接护送镖
    public UILabel remainTimeLbl;//显示护送镖剩余时间

    private MonoTimer monoTimer;//时间计时器
    float timeFloat = 0;
    private bool isPress = false;
    private bool alreadyOpenGiveUp = false;
	
    private PlayerBuffNotify notify;//buff 通知dto

    public void Start()
    {

    }

    void OnDestroy()
    {
        if (notify != null)
        {
            // The key must match the one built in SetNotify for the handler to be removed.
            CoolDownManager.Instance.RemoveUpdateHandler(BuffItem.buffStr + notify.buffId, UpdateEscortRemainTime);
        }
    }

    //设置数据
    public void SetNotify(PlayerBuffNotify _notify, Npc npc_)
    {
        notify = _notify;
        npc = npc_;
        if (notify != null)
        {
            CoolDownManager.Instance.AddUpdateHandler(BuffItem.buffStr + notify.buffId, UpdateEscortRemainTime);
        }
    }
    private void GiveUpEscortSuccess(GeneralResponse e)
    {

    }
    private void GiveUpEscortFail(ErrorResponse e)
    {
        // A failed give-up shows only the server's message.
        TipManager.AddRedTip(e.message);
    }
    /// <summary>
    /// 寻路按钮
    /// </summary>
    void OnGuidClick()
    {
        //先设置状态，然后去寻路
        MissionGuidePathFinder.Instance.InMovingEscort = true;
        MissionGuidePathFinder.Instance.JudgeMissionOrEscort(true);
        MissionGuidePathFinder.Instance.FindNpc(npc, false);
     
    }

    /// <summary>
    /// 点击图标，寻路
    /// </summary>
    private void OnClickBtn()
    {
        // Without an NPC no path is searched and a red tip is shown instead.
        if(this.npc!=null)
           MissionGuidePathFinder.Instance.FindNpc(npc, false);
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("暂时无法获取运镖数据，请稍后重试"));
        }
    }

    //刷新倒计时函数
    private void UpdateEscortRemainTime(long mazeTime)
    {
        // The countdown arrives in milliseconds and is shown as HH:MM:SS, e.g. 3723000 gives
        // 01:02:03.
        TimeSpan ts = TimeSpan.FromMilliseconds(mazeTime);
        remainTimeLbl.text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
    }
}    
