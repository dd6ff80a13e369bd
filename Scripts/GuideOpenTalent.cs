/*
 * Shows a cultivation guide icon. A click outside auto hang-up removes the icon, repositions the
 * remaining guide icons and opens the talent view. DestoryIt removes the icon if it is still
 * present and finishes the action.
 */
using UnityEngine;

/// <summary>
/// 修炼
/// </summary>
public class GuideOpenTalent : BaseGuideIconTipAction
{
	public GuideOpenTalent()
	{
    
	}

	protected override void DoExcute()
	{
        // The handler is named as a string that matches OnGuideTalent below, so the two must be
        // renamed together.
        AddGuideTip("Prefabs/Guide/GuideTalent", "OnGuideTalent",true);
    }

	private void OnGuideTalent()
	{
        // While auto hang-up is on, the click is ignored and the icon stays.
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }
        Object.DestroyImmediate(_guideButtonMessage.gameObject);
        _guideButtonMessage = null;
        GuideManager.Instance.UpdateGuideIconPosition();
        ProxyMainModule.OpenTalent();
    }

    public void DestoryIt()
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
