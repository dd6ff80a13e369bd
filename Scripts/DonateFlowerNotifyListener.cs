/*
 * Turns a flower-gift notification into a green tip, filling the two {} slots of the localized
 * template in order with the sender's nickname and the amount as text.
 */
using com.obrevel.xy.modules.friend.dto;
using System;
using UnityEngine;

/// <summary>
/// 通知:赠花
/// </summary>
public class DonateFlowerNotifyListener : BaseDtoListener
{
    public DonateFlowerNotifyListener() { }

    protected override Type getDtoClass()
    {
        return typeof(DonateFlowerNotify);
    }
    public override void process(object dto)
    {
        DonateFlowerNotify notify = dto as DonateFlowerNotify;
        TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("{}送给你{}朵花，你们的友谊天长地久"), notify.nickname, notify.amount.ToString()));
    }
}
