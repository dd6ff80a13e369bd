/*
 * Passes each logon notification to GuildModel.Instance.playerLogon; it is registered in the guild
 * block of ListenerRegister.Setup, next to the logout listener.
 */
using System;
using com.obrevel.xy.modules.player.dto;
/// <summary>
/// 通知：登陆
/// </summary>
public class PlayerLogonNotifyListener : BaseDtoListener {
    public PlayerLogonNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(PlayerLogonNotify);
    }

    public override void process(object dto) {
        PlayerLogonNotify notify = dto as PlayerLogonNotify;

        GuildModel.Instance.playerLogon(notify);
    }
}
