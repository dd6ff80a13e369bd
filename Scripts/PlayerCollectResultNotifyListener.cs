/*
 * Shows a green tip for each collection result: only the contribution when notify.resource is 0,
 * otherwise the resource and the contribution together.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 通知：非断线重练,采集点采集结果
/// </summary>
public class PlayerCollectResultNotifyListener : BaseDtoListener
{
    public PlayerCollectResultNotifyListener() { }

    protected override Type getDtoClass()
    {
        return typeof(PlayerCollectResultNotify);
    }

    public override void process(object dto)
    {
        PlayerCollectResultNotify notify = dto as PlayerCollectResultNotify;

        // For example, resource 3 with contribution 10 fills the second template with 3 and then
        // 10, while resource 0 with contribution 10 shows only the 10.
        if (notify.resource == 0)
        {
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("帮贡+{}"), notify.contribution.ToString()));
        }
        else
        {
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("秋明石+{}，帮贡+{}"), notify.resource.ToString(), notify.contribution.ToString()));
        }
        


    }
}
