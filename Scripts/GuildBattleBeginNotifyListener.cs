/*
 * On a battle-begin notification, copies remainTime into GuildBattleModel and sets state to 2; the
 * forecast and enter listeners write 0 and 1.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：攻城战开启通知
/// </summary>
public class GuildBattleBeginNotifyListener : BaseDtoListener {
    public GuildBattleBeginNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildBattleBeginNotify);
    }

    public override void process(object dto) {
        GuildBattleBeginNotify notify = dto as GuildBattleBeginNotify;

        GuildBattleModel.Instance.remainTime = notify.remainTime;
        GuildBattleModel.Instance.state = 2;
    }
}
