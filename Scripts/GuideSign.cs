/*
 * Shows a sign-in tip icon; a click outside auto hang-up opens the daily content on its sign-in
 * page and removes the icon.
 */
using UnityEngine;

/// <summary>
/// 签到栏位
/// </summary>
public class GuideSign : BaseGuideIconTipAction
{
	public GuideSign()
	{
	}

	protected override void DoExcute()
	{
        AddGuideTip("Prefabs/Guide/SignGuideButton", "OnGuideSign", true);
	}

    private void OnGuideSign()
    {
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }
        // Opens the sign-in page before removing the icon; DestroyIt then finishes the action.
        ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_sign);
        DestroyIt();
    }

    /// <summary>
    /// Works even when the icon is already gone: the destroy is skipped, yet the action still
    /// finishes and the icon row is repositioned.
    /// </summary>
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
}
