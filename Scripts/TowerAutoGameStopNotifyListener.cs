/*
 * Stops the tower auto game when the server reports that it has stopped, passing the level reached
 * (currLevel) to TowerModel. A null message, or one of another type, gives null and is ignored
 * before any model call.
 */
using System;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.tower.dto;

/// <summary>
/// 青云塔自动游戏停止的通知
/// </summary>
public class TowerAutoGameStopNotifyListener : BaseDtoListener
{


    public TowerAutoGameStopNotifyListener()
    {
    }

    protected override Type getDtoClass()
    {
        return typeof(TowerAutoGameStopNotify);
    }

    public override void process(object dto)
    {
        TowerAutoGameStopNotify notify = dto as TowerAutoGameStopNotify;

        if (notify == null)
        {
            return;
        }

        TowerModel.Instance.StopAutoGameInTower(notify.currLevel);
    }
}
