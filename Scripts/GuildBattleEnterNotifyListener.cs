/*
 * Sets GuildBattleModel.state to 1 for the advance-entry notification; none of the notification's
 * fields are read, only its arrival matters.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：攻城战开启前N分钟的预知通知
/// </summary>
public class GuildBattleEnterNotifyListener : BaseDtoListener {
    public GuildBattleEnterNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildBattleEnterNotify);
    }

    public override void process(object dto) {


        GuildBattleEnterNotify notify = dto as GuildBattleEnterNotify;


       //攻城战开启前N分钟通知入口按钮提示
         GuildBattleModel.Instance.state = 1;
    }
}
