/*
 * When a player leaves a collection point or gate queue, removes them from the matching NPC unit,
 * or from every gate in its group. For the local player it also hides the guild battle action
 * button and clears GuildBattleModel's in-action flag. It returns early if there is no NPC view.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.scene.data;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 通知：玩家从采集点退出
/// </summary>
public class QueueOutNotifyListener : BaseDtoListener {
    public QueueOutNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(QueueOutNotify);
    }

    public override void process(object dto) {
        QueueOutNotify notify = dto as QueueOutNotify;

        if (WorldManager.Instance.GetNpcView() == null) return;
        INpcUnit unit = WorldManager.Instance.GetNpcView().GetNpcUnit(notify.npcId);

        int remainResource = -1;
        if (unit is ResourceCollectUnit) {
            (unit as ResourceCollectUnit).PlayerQueueOut(notify);
            remainResource = (unit as ResourceCollectUnit).getRemainResource();
        }
        else if (unit is GateUnit) {
            // As with queue-in, the queue-out is applied to each gate that shares the NpcGate
            // groupId, and each listed unit is cast to GateUnit.
            List<INpcUnit> list = WorldManager.Instance.GetNpcView().GetNpcGatesByGroup(((unit as GateUnit).GetNpc() as NpcGate).groupId);
            foreach (GateUnit gateUnit in list) {
                gateUnit.PlayerQueueOut(notify);
            }
        }

        // This branch runs for the local player even when the unit lookup found nothing, so the
        // button is hidden whenever they leave and the controller is found.
        if (notify.playerInfo.playerId == PlayerModel.Instance.GetPlayerId()) {
            Transform mainUI = UIManager.Instance.GetMainUIObj().transform;

            GameObject topRight = mainUI.FindChild("TopRightCopyAnchor").gameObject;
            Transform copyBtnT = topRight.transform.Find("TopRightGuildBattle");
            if (copyBtnT != null) {

                GuildBattleRightController copyBtnCtrl = copyBtnT.GetComponent<GuildBattleRightController>();
                if (copyBtnCtrl != null) {
                    copyBtnCtrl.HideActionBtn();
                }
            }

            // SetInAction(false) sits outside the controller null checks, so it runs even when the
            // button could not be found.
            GuildBattleModel.Instance.SetInAction(false);
        }
    }
}
