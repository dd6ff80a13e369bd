using UnityEngine;

using com.obrevel.xy.modules.mission.dto;

/// <summary>
/// Leads the player from the head sprite to the Packet tab, then to item cell 25002 and its use
/// button. The action finishes when the use button is clicked. A pause clears NeedReExcute and
/// restarts the guide through Excute while mission 1010604 still has status 1. With any other
/// status, or no such mission, a pause finishes the action.
/// </summary>
public class GuideOpenHelpBook : BaseGuideAction
{
	public GuideOpenHelpBook()
	{
	}
	
	protected override void DoExcute()
    {
        // Raised only while the head pointer is up. onHeadClickFinish and OnGuidePause both clear
        // it.
        NeedReExcute = true;

        GameObject go = Utility.GetGameObjectWithNameLink("MainUIObject", "TopLeftAnchor/PlayerInfoPane/HeadSprite");

        PointToGameObject.Instance.PointTo(go, onHeadClickFinish,
            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            I18nMessagesManager.gettext("点击打开菜单栏"),
			50,
			-50,
			true
);
    }
	
	void onHeadClickFinish()
    {
        NeedReExcute = false;
        GameObject go = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
            "TabViewContainer/TabBarGroup/TabBar/Packet(Clone)");
		
        // A missing Packet tab finishes the action. If the first child UISprite of the tab has a
        // full red channel, the tab pointer is skipped and the item cell step runs directly.
        if (go == null)
        {
            Finish();
            return;
        }
		else if (go.transform.GetComponentInChildren<UISprite>().color.r == 1)
		{
			OnPacketClicked();
		}
		else
		{
       		PointToGameObject.Instance.PointTo(go,
            OnPacketClicked,
                       new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                       null,
            I18nMessagesManager.gettext("点击打开物品栏"));
		}
    }

    void OnPacketClicked()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("PacketNavigatorContentPane(Clone)",
            "ItemsPanel/UITable/ItemCell_25002");

        PointToGameObject.Instance.PointTo(go, FinishSelectItem,
                        new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                        null,
                        I18nMessagesManager.gettext("选中山河志"),
			            0,0,false,true);
    }

    void FinishSelectItem()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("PacketNavigatorContentPane(Clone)",
                "UseButton");

        PointToGameObject.Instance.PointTo(go, OnUserButtonClick,
                        new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                        null,
                        I18nMessagesManager.gettext("使用山河志"),
			            0,0,false,true);
    }
    
    void OnUserButtonClick()
    {
        Finish();
    }

    void DelayOnCloseButtonClick()
    {
        Invoke("OnCloseButtonClick", 0.3f);        
    }

    void OnCloseButtonClick()
    {
        GameObject go = GameObject.Find("MissionGuideAnchor");
        PointToGameObject.Instance.PointTo(go, null, null, null, string.Empty, 0, 0, true);
        Finish();
    }

    void OnGuidePause()
    {
        NeedReExcute = false;
        // 任务状态变了就不用再执行了
        PlayerMissionDto missionDto = MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(1010604);
        if (missionDto != null && missionDto.status == 1)
        {
            // Excute starts the guide again from the head sprite pointer.
            Excute();
            return;
        }
        Finish();
    }

}
