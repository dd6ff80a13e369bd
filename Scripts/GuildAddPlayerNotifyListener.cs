/*
 * Applies a new-member notification in one of two ways: a player already in a guild adds the
 * member to GuildModel, while a player with no guild reacts only when the new member is
 * themselves.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
using UnityEngine;

/// <summary>
/// 通知：增加新的帮会成员
/// </summary>
public class GuildAddPlayerNotifyListener : BaseDtoListener {
    public GuildAddPlayerNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildAddPlayerNotify);
    }

    public override void process(object dto) {
        GuildAddPlayerNotify notify = dto as GuildAddPlayerNotify;

        if (PlayerModel.Instance.hasGuild())
        {
            GuildModel.Instance.addPlayer(notify);
        }
        else
        {
                // When the local player is the one added, the guild id comes from the notification
                // and the name is left empty; a guildless player ignores anyone else's join.
                if (notify.newPlayerDto.playerId == PlayerModel.Instance.GetPlayerId())
                {
                    PlayerModel.Instance.setGuildIdAndName(notify.guildId, string.Empty);
                    //主动清除模型
                    GuildModel.Instance.upDateGuildInfo(null);
                    GuildBattleModel.Instance.upDateGuildBattleInfo();
                }
           
        
        }
    }
}
