/*
 * Points at the download button of the download panel with a prompt and finishes right away.
 */
using UnityEngine;

public class GuideOpenDownloadPanel : BaseGuideAction
{
	public GuideOpenDownloadPanel()
	{
	}
	
	protected override void DoExcute()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("DownLoadPanel", "DownLownBtn");
        PointToGameObject.Instance.PointTo(go, null, null, null, I18nMessagesManager.gettext("更新资源后可领取丰厚奖励"),0,0,true);
        Finish();
    }
}
