/*
 * Shows one allied guild's name and grade in a label and lets the player break the alliance after
 * confirming. SetData must run before OnBtn, because the confirm text and the server request both
 * read the stored dto.
 */
using UnityEngine;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 结盟帮会cell
/// </summary>
public class AllyGuildCell : MonoBehaviour
{

    public UILabel namelbl;

    private SimpleGuildDto _dto;
    private UIGrid _allyGroup;

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="dto"></param>
    /// <param name="allyGroup"></param>
    public void SetData(SimpleGuildDto dto, UIGrid allyGroup)
    {
        _dto = dto;
        _allyGroup = allyGroup;
        // The localized template fills its two {} slots with the guild name and then the grade as
        // text, in that order.
        namelbl.text = AppUtils.toText(I18nMessagesManager.gettext("[549686]{}[-] [FFFFFF]({}级[-])"), dto.guildName, dto.grade.ToString());
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    /// <returns></returns>
    public SimpleGuildDto GetData()
    {
        return _dto;
    }

    /// <summary>
    /// 解除结盟方法
    /// </summary>
    private void OnBtn()
    {
        WindowManager.openConfirmWindowUserDefault(AppUtils.toText(I18nMessagesManager.gettext("确认和{}解除同盟关系"), _dto.guildName)
            , I18nMessagesManager.gettext("解除"), delegate
            {
                // This runs only when the player confirms. The response only shows a tip, so this
                // cell does not update the list itself.
                ServiceRequestAction.requestServer(GuildService.dismissAlliance(_dto.guildId), I18nMessagesManager.gettext("解除"), delegate(cn.gecko.broadcast.GeneralResponse e)
                {
                    TipManager.AddGreenTip(I18nMessagesManager.gettext("解除成功"));
                });
            }, null);
    }
}
