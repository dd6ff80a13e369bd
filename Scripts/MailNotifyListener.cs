/*
 * On a new-mail notification, shows a green tip and then calls GuideManager.ActiveGuideNewMail
 * with true and the notification's type field.
 */
using com.obrevel.xy.modules.mail.dto;
using System;

/// <summary>
/// 通知:邮件通知
/// </summary>
public class MailNotifyListener : BaseDtoListener
{
    public MailNotifyListener() { }

    protected override Type getDtoClass()
    {
        return typeof(MailNotify);
    }
    public override void process(object dto)
    {
        MailNotify notify = dto as MailNotify;
        TipManager.AddGreenTip(I18nMessagesManager.gettext("您有新邮件，请注意查收。"));
		GuideManager.Instance.ActiveGuideNewMail(true,notify.type);//获得的邮件时弹出绿色提示+指引
    }
}
