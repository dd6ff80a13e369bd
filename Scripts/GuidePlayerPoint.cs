/*
 * Shows a low-stamina icon, and a click outside auto hang-up removes it and finishes the action.
 * OnPayBtn checks whether buying stamina is allowed and shows a red tip and returns when it is
 * not.
 */
using UnityEngine;

/// <summary>
/// 体力不足
/// </summary>
public class GuidePlayerPoint : BaseGuideIconTipAction
{
    private int _type;

    public GuidePlayerPoint()
	{
	}

    protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/GuidePlayerPointButton", "OnGuidePlayerPoint", true);
    }
		
    public void setType(int type)
    {
        _type = type;
    }

    private void OnGuidePlayerPoint()
    {
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }
        DestroyIt();
    }

    public override void DestroyIt()
    {
        if (_guideButtonMessage != null)
        {
            Object.DestroyImmediate(_guideButtonMessage.gameObject);
            _guideButtonMessage = null;
        }
        Finish();
        GuideManager.Instance.UpdateGuideIconPosition();
    }

    public void OnPayBtn()
    {
        int boughtTime = PlayerModel.Instance.GetPlayer().boughtPointTime;
        if (PlayerModel.Instance.isVip())
        {
            // VIP and non-VIP players are checked against the same GetVip().vip.buyPointTime limit
            // and differ only in the tip text. For example, boughtTime 3 with a limit of 3 stops
            // here.
            if (boughtTime >= PlayerModel.Instance.GetVip().vip.buyPointTime)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("VIP购买次数已满"));
                return;
            }
        }
        else if (boughtTime >= PlayerModel.Instance.GetVip().vip.buyPointTime)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("购买次数已满"));
            return;
        }

        // Example: expGrade.maxPoint 100 plus appendPlayerPoint 20 gives 120. With a current point
        // of 100 and buyAddPoint 30, the total of 130 exceeds 120 and the tip shows. A total of
        // exactly 120 passes.
        int maxPoint = PlayerModel.Instance.GetPlayer().expGrade.maxPoint + PlayerModel.Instance.GetVip().vip.appendPlayerPoint;
        if (PlayerModel.Instance.GetWealth().point + PlayerModel.Instance.GetVip().vip.buyAddPoint > maxPoint)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("体力充足，无需补充"));
            return;
        }
    }
}
