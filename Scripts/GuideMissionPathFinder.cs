using UnityEngine;
using com.obrevel.xy.modules.mission.dto;

/// <summary>
/// One-shot pointer at the mission name. It finishes right after pointing; a click on the name
/// starts the path finding of the mission it was run for.
/// </summary>
public class GuideMissionPathFinder : BaseGuideAction
{
	public int missionId;

	public GuideMissionPathFinder()
	{
	}
	
	protected override void DoExcute()
    {
        GameObject go = GameObject.Find("MissionGuideAnchor");
        int id = missionId;
        PointToGameObject.Instance.PointTo(go, () => FindMissionPath(id), null, null, I18nMessagesManager.gettext("点击任务名字开始寻路"), 0, 0, true);
        Finish();
    }

    static void FindMissionPath(int id)
    {
        PlayerMissionDto dto = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(id);
        if (dto != null)
        {
            MissionGuidePathFinder.Instance.FindMissionDtoNpc(dto);
            MissionGuidePathFinder.Instance.UpdateMissioGuide(dto);
        }
    }
}
