/*
 * Shows a reward guide icon that opens the active panel. Unless CheckAutoHangUp returns true, a
 * click removes the icon and repositions the other icons. Only DestoryIt calls Finish, and it
 * checks first whether the button was already removed.
 */
using UnityEngine;

public class GuideOpenAcive : BaseGuideIconTipAction
{
	public GuideOpenAcive()
	{
	}
	
	protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/GuideReward", "OnGuideReward", true);
    }
	
	void OnGuideReward()
    {
        if (PlayerModel.Instance.CheckAutoHangUp()) return;
        GameObject.DestroyImmediate(_guideButtonMessage.gameObject);
        _guideButtonMessage = null;
        GuideManager.Instance.UpdateGuideIconPosition();

        ProxyMainModule.OpenActive();
    }

    public void DestoryIt()
    {
        if (_guideButtonMessage != null)
        {
            GameObject.DestroyImmediate(_guideButtonMessage.gameObject);
            _guideButtonMessage = null;
        }

        Finish();
        GuideManager.Instance.UpdateGuideIconPosition();
    }
}
