/*
 * Passes each logout notification to GuildModel.Instance.playerLogout; it is registered in the
 * guild block of ListenerRegister.Setup, next to the logon listener.
 */
using System;
using com.obrevel.xy.modules.player.dto;
/// <summary>
/// 通知：退出
/// </summary>
public class PlayerLogoutNotifyListener : BaseDtoListener {
    public PlayerLogoutNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(PlayerLogoutNotify);
    }

    public override void process(object dto) {
        PlayerLogoutNotify notify = dto as PlayerLogoutNotify;

        GuildModel.Instance.playerLogout(notify);
    }
}
