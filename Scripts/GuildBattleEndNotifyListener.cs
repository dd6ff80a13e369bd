/*
 * For an end notification, sets GuildBattleModel.state to 3 before invoking the model's
 * OnGuildBattleEnd callback, so subscribers already read the new state; with no subscriber, only
 * the state changes.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 通知：结束
/// </summary>
public class GuildBattleEndNotifyListener : BaseDtoListener {
    public GuildBattleEndNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildBattleEndNotify);
    }

    public override void process(object dto) {

        GuildBattleEndNotify notify = dto as GuildBattleEndNotify;

        GuildBattleModel.Instance.state = 3;

        if (GuildBattleModel.Instance.OnGuildBattleEnd != null)
        {
            GuildBattleModel.Instance.OnGuildBattleEnd();
        }
    }
}
