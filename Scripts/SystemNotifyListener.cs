/*
 * Passes every SystemNotify to the static onSystemMessageReceive delegate. The assigned handler is
 * left to interpret the notification type, and the message is dropped when no handler is assigned.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 判断系统通知的类型.
/// </summary>
public class SystemNotifyListener : BaseDtoListener
{
    public delegate void OnSystemMessageReceive(SystemNotify notify);
    public static OnSystemMessageReceive onSystemMessageReceive;

    public SystemNotifyListener()
    {
    }

    protected override Type getDtoClass()
    {
        return typeof(SystemNotify);
    }

    public override void process(object dto)
    {
        SystemNotify notify = dto as SystemNotify;
        if (onSystemMessageReceive != null)
            onSystemMessageReceive(notify);
    }
}
