/*
 * Passes a member-left notification whole to GuildModel.Instance.removePlayer, which receives the
 * full notification rather than only an id.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：成员退出
/// </summary>
public class GuildRemovePlayerNotifyListener : BaseDtoListener {
    public GuildRemovePlayerNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildRemovePlayerNotify);
    }

    public override void process(object dto) {
        GuildRemovePlayerNotify notify = dto as GuildRemovePlayerNotify;


        GuildModel.Instance.removePlayer(notify);
    }
}
