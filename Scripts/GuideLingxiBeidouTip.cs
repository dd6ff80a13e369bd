/*
 * Shows a guide icon that opens the Lingxi Beidou panel. A click is ignored while CheckAutoHangUp
 * returns true. Otherwise DestroyIt removes the icon, finishes the action and repositions the
 * other icons before the panel opens.
 */
using UnityEngine;
using com.obrevel.xy.services;

public class GuideLingxiBeidouTip : BaseGuideIconTipAction
{
    public GuideLingxiBeidouTip()
    {
    }

    protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/GuideLingxi", "OnGuideLingxi", true);
    }

    void OnGuideLingxi()
    {
        if (PlayerModel.Instance.CheckAutoHangUp()) return;
        DestroyIt();

        ProxyMainModule.OpenLingxiBeidou();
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
