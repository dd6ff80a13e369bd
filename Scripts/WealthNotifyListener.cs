/*
 * Compares a WealthNotify with the stored wealth to find the change in each currency. It reports
 * top-ups to analytics and shows tips for gains or spending. UpDateWealth is called last because
 * every change is measured against the wealth held before this notify.
 */
using System;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// 玩家财产通知
/// </summary>
public class WealthNotifyListener: BaseDtoListener {


    public WealthNotifyListener() {
    }

    protected override Type getDtoClass() {
        return typeof (WealthNotify);
    }

    public override void process (object dto) {

        WealthNotify notify = dto as WealthNotify;

        WealthNotify oldWealth = PlayerModel.Instance.GetWealth();
        // Each change is the new value minus the old one. Example: old gold 100 and new gold 70
        // give -30, which is shown as a spend of 30.
        int gold = notify.gold - oldWealth.gold;
        int silver = notify.silver - oldWealth.silver;
        int point = notify.point - oldWealth.point;
        int copper = notify.copper - oldWealth.copper;
        int pact = notify.pact - oldWealth.pact;

        //统计充值信息
        if (gold > 0 && notify.traceTypeId == 5) {
            string orderId = PlayerModel.Instance.GetPlayer().id + "_" + SystemTimeManager.Instance.GetUTCTimeStamp();
            UmengAnalyticsHelper.trackPay(orderId, gold/10);
        }
        // Gold and silver tips appear only when the trace type allows tips. The point, pact and
        // copper tips below ignore that flag and show gains only, and the copper tip is also
        // skipped for trace id 4101.
        if (notify.traceType.tip) {
            if (gold < 0) {
                TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("花费元宝:{0}"), Math.Abs(gold)));
            } else if (gold > 0) {
                TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("获得元宝:{0}"), Math.Abs(gold)));
            }
            if (silver < 0) {
                TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("花费铜贝:{0}"), Math.Abs(silver)));
            } else if (silver > 0) {
                TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("获得铜贝:{0}"), Math.Abs(silver)));
            }
        }
        if (point > 0) {
            TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("获得体力:{0}"), Math.Abs(point)));
        }
        if (pact > 0) {
            TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("获得契印力:{0}"), Math.Abs(pact)));
        }
        if (notify.traceTypeId != 4101 && copper > 0) {
            TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("获得凌云签:{0}"), Math.Abs(copper)));
        }

        PlayerModel.Instance.UpDateWealth(notify);
    }

    private void addIntimate(PetDto dto, int point) {
        dto.intimate += point;
        int intimateMax = (int)AppUtils.getBaseFactor(1252, 0f);
        if (dto.intimate > intimateMax) {
            dto.intimate = intimateMax;
        }
    }
}
