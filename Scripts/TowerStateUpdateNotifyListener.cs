/*
 * Handles a tower state reset notice. TowerModel is told to update the gold state of the given
 * towerId only when goldExec is false. A true value, or a message that gives null, changes
 * nothing.
 */
using System;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.tower.dto;

/// <summary>
/// 青云塔界面重置的通知
/// </summary>
public class TowerStateUpdateNotifyListener: BaseDtoListener
{


    public TowerStateUpdateNotifyListener()
    {
    }

    protected override Type getDtoClass ()
    {
        return typeof(TowerStateUpdateNotify);
    }

    public override void process (object dto)
    {
        TowerStateUpdateNotify notify = dto as TowerStateUpdateNotify;

        if (notify == null)
        {
            return;
        }

        if(notify.goldExec == false)
            TowerModel.Instance.UpdateTowerGoldState(notify.goldExec, notify.towerId);
        
    }
}
