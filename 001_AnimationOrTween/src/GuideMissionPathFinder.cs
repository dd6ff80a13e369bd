using UnityEngine;

/// <summary>
/// One-shot pointer at the mission name. It finishes right after pointing.
/// </summary>
public class GuideMissionPathFinder : BaseGuideAction
{
	public GuideMissionPathFinder()
	{
	}
	
	protected override void DoExcute()
    {
        GameObject go = GameObject.Find("MissionGuideAnchor");
        PointToGameObject.Instance.PointTo(go, null, null, null, I18nMessagesManager.gettext("点击任务名字开始寻路"), 0, 0, true);
        Finish();
    }
}
