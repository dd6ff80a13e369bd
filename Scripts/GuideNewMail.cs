/*
 * Shows a new-mail guide icon. Unless CheckAutoHangUp returns true, a click removes the icon,
 * finishes the action and opens mail with the stored type.
 */
using UnityEngine;


public class GuideNewMail : BaseGuideIconTipAction
{
    /// <summary>
    /// Stays 0 unless setType is called before the click.
    /// </summary>
    private int _type;
	public GuideNewMail()
	{
	}
	
	protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/GuideNewMailButton", "OnGuideNewMail", true);
    }

    public void setType(int type)
        {
        this._type = type;
        }

    void OnGuideNewMail()
    {
        if (PlayerModel.Instance.CheckAutoHangUp()) return;
        DestroyIt();

        ProxyMainModule.openMail(_type);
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
