/*
 * Shows a mop-up guide icon. Unless CheckAutoHangUp returns true, a click removes the icon,
 * finishes the action and repositions the other icons, then asks the tower module for the mop-up
 * data.
 */
using UnityEngine;
using com.obrevel.xy.services;

public class GuideOpenMopUp : BaseGuideIconTipAction
{
	public GuideOpenMopUp()
	{
	}
	
	protected override void DoExcute()
    {        
        AddGuideTip("Prefabs/Guide/GuideOpenMopUp", "GuideOpenMopUpView", true);
    }
	
	void GuideOpenMopUpView()
    {
		if (PlayerModel.Instance.CheckAutoHangUp()) return;
        DestroyIt();

        ProxyTowerModule.ServiveUpMopUpData();
    }	

    public override void DestroyIt()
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
