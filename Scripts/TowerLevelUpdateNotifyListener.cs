/*
 * Forwards the new tower level from a TowerLevelUpdateNotify to TowerModel.UpdateTowerLevelInAuto,
 * so the client's tower level follows the server's.
 */
using System;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.tower.dto;
/// <summary>
/// 青云塔层更新的通知
/// </summary>
public class TowerLevelUpdateNotifyListener: BaseDtoListener
{


    public TowerLevelUpdateNotifyListener()
    {
    }

    protected override Type getDtoClass ()
    {
        return typeof(TowerLevelUpdateNotify);
    }

    public override void process (object dto)
    {
        TowerLevelUpdateNotify notify = dto as TowerLevelUpdateNotify;
        TowerModel.Instance.UpdateTowerLevelInAuto(notify.newLevel);
    }
}
