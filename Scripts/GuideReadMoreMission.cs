/*
 * Guides the player from the mission button to the acceptable-tasks tab of the daily mission
 * panel. Clicking the first pointer triggers the second, and the action then finishes. A pause at
 * either pointer ends the guide.
 */
using UnityEngine;
using com.obrevel.xy.modules.mission.dto;

/// <summary>
/// 点击指引查看更多任务
/// </summary>
public class GuideReadMoreMission : BaseGuideAction
{
    public GuideReadMoreMission()
    {
    }

    /// <summary>
    /// This action never sets NeedReExcute, so it does not mark itself to be replayed after an
    /// interruption.
    /// </summary>
    protected override void DoExcute()
    {
        GameObject pointGO = Utility.GetGameObjectWithNameLink("MissionGuideAnchor", "MissionBtn/Button");
        PointToGameObject.Instance.PointTo(pointGO, OnReadMoreMission,
                                           OnGuidePause, null, I18nMessagesManager.gettext("查看更多任务"), 0, 0, true, false);
    }

    private void OnReadMoreMission()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("SingleDailyMissionPanel(Clone)", "TabPanel/TabBar/2TabButton_Tab_Daily_AcceptAboutTask");
        PointToGameObject.Instance.PointTo(go, null,
                                           OnGuidePause, null, I18nMessagesManager.gettext("查看可接任务"), 0, 0, false, false);

        // Finishes right after pointing at the tab, so that click is not awaited.
        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
