/*
 * Stores the forecast in GuildBattleModel through setGuildBattleInfo and then sets state to 0; the
 * enter, begin, end and clean listeners write 1, 2, 3 and -1.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：攻城战开启前的预知通知
/// </summary>
public class GuildBattleForecastListener : BaseDtoListener {
    public GuildBattleForecastListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildBattleForecast);
    }

    public override void process(object dto) {

        GuildBattleForecast notify = dto as GuildBattleForecast;

        GuildBattleModel.Instance.setGuildBattleInfo(notify);
        GuildBattleModel.Instance.state = 0;
    }
}
