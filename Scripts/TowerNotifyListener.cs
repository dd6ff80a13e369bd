/*
 * Passes a remaining-tower-attempts update to TowerModel.UpdateCount, handing over the whole
 * notify object rather than just the count, and then logs remainCount through GameDebuger.
 */
using System;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.tower.dto;
/// <summary>
/// 青云塔剩余次数更新的通知
/// </summary>
public class TowerNotifyListener: BaseDtoListener
{
    public TowerNotifyListener ()
    {
    }

    protected override Type getDtoClass ()
    {
        return typeof(TowerNotify);
    }

    public override void process (object dto)
    {
        TowerNotify notify = dto as TowerNotify;
        TowerModel.Instance.UpdateCount(notify);
        GameDebuger.Log(notify.remainCount , true);
    }
}
