/*
 * Replaces GuildBattleModel.playerInfo with each incoming PlayerGuildBattleInfoDto; the latest
 * notification wins and nothing is merged with earlier data.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 通知：参加帮会攻城战所有玩家信息
/// </summary>
public class PlayerGuildBattleInfoDtoListener : BaseDtoListener
{
    public PlayerGuildBattleInfoDtoListener() { }

    protected override Type getDtoClass()
    {
        return typeof(PlayerGuildBattleInfoDto);
    }

    public override void process(object dto)
    {
        PlayerGuildBattleInfoDto notify = dto as PlayerGuildBattleInfoDto;

        GuildBattleModel.Instance.playerInfo = notify;
    }
}
