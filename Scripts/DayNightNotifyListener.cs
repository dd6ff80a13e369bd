/*
 * Receives a DayNightNotify and passes its night flag to PlayerModel, so the client's day or night
 * state follows the server.
 */
using System;
using com.obrevel.xy.modules.scene.dto;
using UnityEngine;
/// <summary>
/// 日夜更新通知
/// </summary>
public class DayNightNotifyListener : BaseDtoListener {
    public DayNightNotifyListener() {
    }

    /// <summary>
    /// Names the message type this listener is tied to.
    /// </summary>
    protected override Type getDtoClass() {
        return typeof(DayNightNotify);
    }

    public override void process (object dto) {

        DayNightNotify notify = dto as DayNightNotify;

        PlayerModel.Instance.UpdateDayNight(notify.night);
    }

}
