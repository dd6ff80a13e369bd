/*
 * Sends a nickname change to both PlayerModel and GuildModel, keyed by playerId, so that each
 * model holds the new name for that player.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 玩家昵称更新通知
/// </summary>
public class PlayerUpdateNicknameNotifyListener: BaseDtoListener {


    public PlayerUpdateNicknameNotifyListener() {
    }

    protected override Type getDtoClass () {
        return typeof (PlayerUpdateNicknameNotify);
    }

    public override void process (object dto) {
        PlayerUpdateNicknameNotify notify = dto as PlayerUpdateNicknameNotify;
        PlayerModel.Instance.UpdatePlayerName(notify.playerId, notify.newNickname);
        GuildModel.Instance.UpdatePlayerName(notify.playerId, notify.newNickname);
    }
}
