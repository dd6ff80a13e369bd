/*
 * Shows a full-bag icon. A click outside auto hang-up removes it through DestroyIt, which also
 * finishes the action and repositions the other guide icons, and then opens the bag.
 */
using UnityEngine;

/// <summary>
/// 背包已满
/// </summary>
public class GuidePacketFull : BaseGuideIconTipAction
{
	public GuidePacketFull()
	{
        
	}

	protected override void DoExcute()
	{
        AddGuideTip("Prefabs/Guide/GuidePacketFullButton", "OnGuidePacketFull", true);
	}

	private void OnGuidePacketFull()
	{
        // While auto hang-up is on, the click is ignored and the icon stays.
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }
        DestroyIt();
        ProxyMainModule.OpenPacket();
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
}
