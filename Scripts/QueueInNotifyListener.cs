/*
 * When a player joins the queue of a collection point or gate, updates the matching NPC unit. If
 * that player is the local one, it then shows or hides the guild battle action button according to
 * the remaining resource. It returns at once if WorldManager has no NPC view.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.data;
using UnityEngine;
/// <summary>
/// 通知：玩家进入采集点、传送点
/// </summary>
public class QueueInNotifyListener : BaseDtoListener {
    public QueueInNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(QueueInNotify);
    }

    public override void process(object dto) {
        QueueInNotify notify = dto as QueueInNotify;

        if (WorldManager.Instance.GetNpcView() == null) return;
        INpcUnit unit = WorldManager.Instance.GetNpcView().GetNpcUnit(notify.npcId);

        // remainResource stays 0 when the unit is neither a ResourceCollectUnit nor a GateUnit,
        // including when no unit has that npcId, so the local player's button is then hidden.
        int remainResource = 0;
        if (unit is ResourceCollectUnit) {
           remainResource = (unit as ResourceCollectUnit).PlayerQueueIn(notify);
        }
        else if (unit is GateUnit) {
            // A gate queue-in goes to every gate that shares the NpcGate groupId. Each listed unit
            // must be a GateUnit for the foreach cast, and remainResource keeps the value returned
            // by the last gate.
            List<INpcUnit> list = WorldManager.Instance.GetNpcView().GetNpcGatesByGroup(((unit as GateUnit).GetNpc() as NpcGate).groupId);
            foreach (GateUnit gateUnit in list) {
                remainResource = gateUnit.PlayerQueueIn(notify);
            }
        }

        // 玩家本人
        if (notify.playerInfo.playerId == PlayerModel.Instance.GetPlayerId()) {
            Transform mainUI = UIManager.Instance.GetMainUIObj().transform;

            GameObject topRight = mainUI.FindChild("TopRightCopyAnchor").gameObject;
            Transform copyBtnT = topRight.transform.Find("TopRightGuildBattle");
            // A missing TopRightGuildBattle child or GuildBattleRightController skips the button
            // update without error.
            if (copyBtnT != null) {

                GuildBattleRightController copyBtnCtrl = copyBtnT.GetComponent<GuildBattleRightController>();
                if (copyBtnCtrl != null) {
                    if (remainResource == 0) {   //进入采集点前资源为0不提示进入采集点按钮
                      copyBtnCtrl.HideActionBtn();
                    }
                    else {
                      copyBtnCtrl.ShowActionBtn(remainResource);
                    }
                }
            }
        }
    }
   
}
