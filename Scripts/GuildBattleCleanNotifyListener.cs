/*
 * For a clean notification, sets GuildBattleModel.state to -1 before invoking the model's
 * OnGuildBattleClean callback, so subscribers already read the new state; with no subscriber, only
 * the state changes.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：进入帮会改造赛场
/// </summary>
public class GuildBattleCleanNotifyListener : BaseDtoListener {
    public GuildBattleCleanNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildBattleCleanNotify);
    }

    public override void process(object dto) {
        GuildBattleCleanNotify notify = dto as GuildBattleCleanNotify;

        GuildBattleModel.Instance.state = -1;

        if (GuildBattleModel.Instance.OnGuildBattleClean != null)
        {
            GuildBattleModel.Instance.OnGuildBattleClean();
        }
    }
}
