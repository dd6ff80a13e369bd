/*
 * Syncs client time from a ServerTimeDto. SystemTimeManager takes the raw timestamp, and DateUtil
 * converts it to a DateTime from which PlayerModel picks the day or night period.
 */
using System;
using com.obrevel.xy.modules.player.dto;
using UnityEngine;
public class SystemTimeDtoListener: BaseDtoListener
{
    public SystemTimeDtoListener()
    {
    }
    protected override System.Type getDtoClass()
    {
        return typeof (ServerTimeDto);
    }
    public override void process(object dto)
    {
        ServerTimeDto notify = dto as ServerTimeDto;

        SystemTimeManager.Instance.UpdateTime(notify.time);
        //根据时间戳判断时段
        DateTime dateTime = DateUtil.getDateTime(notify.time);
        PlayerModel.Instance.UpdateDayNightIndexWithDateTime(dateTime);
    }
}
