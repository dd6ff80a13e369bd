/*
 * Applies a pushed collect-point update to the matching ResourceCollectUnit in the NPC view. When
 * the remaining resource reaches zero, the unit clears its seats. If isHere() is also true, the
 * action button is hidden, a red tip is shown and the guild battle in-action flag is cleared.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
using UnityEngine;

/// <summary>
/// 通知：非断线重连,采集点信息
/// </summary>
public class ResourcePointUpdateNotifyListener : BaseDtoListener
{
    public ResourcePointUpdateNotifyListener() { }

    protected override Type getDtoClass()
    {
        return typeof(ResourcePointUpdateNotify);
    }

    public override void process(object dto)
    {
        ResourcePointUpdateNotify notify = dto as ResourcePointUpdateNotify;

        // The update is ignored while no NPC view exists; unknown or non-collect units are ignored
        // too.
        if (WorldManager.Instance.GetNpcView() == null) return;
        // A null result from GetNpcUnit fails the is check below, so it is skipped like any other
        // unit type.
        INpcUnit unit = WorldManager.Instance.GetNpcView().GetNpcUnit(notify.npcId);
        // UpdateResource runs before the zero check, so the unit already holds the new count when
        // a collapse is handled.
        if (unit is ResourceCollectUnit)
        {
            (unit as ResourceCollectUnit).UpdateResource(notify);

            // Zero remaining resource means the point has collapsed.
            if (notify.remainResource == 0)    // 采集点坍塌
            {
                //自己采集点坍塌，退出采集按钮隐藏
                if ((unit as ResourceCollectUnit).isHere())     
                {
                    // ClearSeats, after this block, runs on every collapse whether or not isHere()
                    // is true.
                    Transform mainUI = UIManager.Instance.GetMainUIObj().transform;

                    GameObject topRight = mainUI.FindChild("TopRightCopyAnchor").gameObject;
                    Transform copyBtnT = topRight.transform.Find("TopRightGuildBattle");
                    if (copyBtnT != null)
                    {

                        GuildBattleRightController copyBtnCtrl = copyBtnT.GetComponent<GuildBattleRightController>();
                        if (copyBtnCtrl != null)
                        {
                            copyBtnCtrl.HideActionBtn();
                        }
                    }

                    TipManager.AddRedTip(I18nMessagesManager.gettext("当前采集点的秋明石已经枯竭！"));
                    GuildBattleModel.Instance.SetInAction(false);
                   
                }

                
                (unit as ResourceCollectUnit).ClearSeats();
    
              
            }



        }

    }
}
