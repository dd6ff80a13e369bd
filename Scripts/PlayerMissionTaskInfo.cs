/*
 * Fills the accepted-mission tab. On Start it adds a PlayerAcceptedItem row to taskPanel for each
 * accepted mission in sorted order. When there are none, it shows a chat-style message instead,
 * whose link opens the acceptable-missions view. Awake loads the row template and subscribes to
 * the label's link clicks, and OnDestroy removes that subscription. Each row receives the table so
 * it can trigger a re-layout after it is given up.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.mission.data;
using System.Collections.Generic;
using com.obrevel.xy.modules.mission.dto;

public class PlayerMissionTaskInfo : BaseTabContentView
{
	public GameObject taskPanel;
	public UIChatLabel uiChatLbl;
	private GameObject taskItem;
	GameObject itemSObj;
	GameObject _taskItem;
	
	void Awake ()
	{
		taskItem = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabDailyContent/MissionTask/PlayerAcceptedItem") as GameObject;
		if (null == taskItem) {
			GameDebuger.Log ("Can't Find playerDailyWorkInfo Prefab", true);
		}
		
		// Paired with the removal in OnDestroy so the label keeps no handler into a destroyed
		// view.
		uiChatLbl.onLinkedControlClicked += OnLinkedControlClicked;
	}

	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<UIPanel> ().Refresh ();
		if (MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions ().Count > 0) {
			InitTaskItem ();
		} else {
			// Empty state: the message is built from five segments, and ForceUpdate redraws the
			// label.
			uiChatLbl.chatRecord = CreateChatRecordOnEmpty ();
			uiChatLbl.ForceUpdate ();
		}
	}

	void OnDestroy ()
	{
		uiChatLbl.onLinkedControlClicked -= OnLinkedControlClicked;
	}
	
	private void OnLinkedControlClicked (int _comeFrom)
	{
		ProxySingleDailyMissionContent.OpenAcceptAboutMission ();
	}
	
	private ChatRecord CreateChatRecordOnEmpty ()
	{
		ChatRecord chatRecord = new ChatRecord ();
		
		ChatGeneralData _1stGeneralData = new ChatGeneralData ();
		_1stGeneralData.Content = I18nMessagesManager.gettext("     日行千里，问法修真！你兑现了自己的承诺，出色完成了所有");
		
		ChatGeneralData _aboutMeGeneralData = new ChatGeneralData ();
		_aboutMeGeneralData.Content = I18nMessagesManager.gettext("【已接任务】");
		_aboutMeGeneralData.color = NGUITools.ParseColor ("00FF00", 0);
		_aboutMeGeneralData.useColor = true;

		ChatGeneralData _2ndGeneralData = new ChatGeneralData ();
		_2ndGeneralData.Content = I18nMessagesManager.gettext("。但世间万物，朝夕变幻，还有更多挑战在等待着你。去寻找更多的");
		
		ChatLinkData _chatLinkData = new ChatLinkData ();
		_chatLinkData.content = I18nMessagesManager.gettext("【可接任务】");
		_chatLinkData.color = NGUITools.ParseColor ("00FF00", 0); ;
		_chatLinkData.showLink = true;
		// comeFrom is this view's hash code; it is passed back to OnLinkedControlClicked, which
		// does not read it.
		_chatLinkData.comeFrom = this.GetHashCode ();
		
		ChatGeneralData rstGeneralData = new ChatGeneralData ();
		rstGeneralData.Content = I18nMessagesManager.gettext("吧，丰富的奖励与隐藏的妖灵在期待你的探寻！");

		chatRecord.AddData (_1stGeneralData);
		chatRecord.AddData (_aboutMeGeneralData);
		chatRecord.AddData (_2ndGeneralData);
		chatRecord.AddData (_chatLinkData);
		chatRecord.AddData (rstGeneralData);
		
		return chatRecord;
	}
	
	/// <summary>
	/// Higher status sorts first, for example status 2 before status 1. On equal status, a null
	/// mission sorts after a non-null one. Otherwise newbie missions go last, other types ascend by
	/// type number, and equal types compare as 0.
	/// </summary>
	private int SortAcceptedMissionsByStatue (PlayerMissionDto dto_1, PlayerMissionDto dto_2)
	{
		if (dto_1.status != dto_2.status) {
			return -dto_1.status.CompareTo (dto_2.status);
		} else if (null == dto_1.mission || null == dto_2.mission) {
			return (null == dto_1.mission).CompareTo (null == dto_2.mission);
		} else {
			if (dto_1.mission.type != dto_2.mission.type) {
				if (dto_1.mission.type == (int)MissionType.NewbieMission) {
					return 1;
				} else if (dto_2.mission.type == (int)MissionType.NewbieMission) {
					return -1;
				}
				return dto_1.mission.type.CompareTo (dto_2.mission.type);
			} else {
				return 0;
			}
		}
	}
	//任务数据初始化
	private void InitTaskItem ()
	{
		List<PlayerMissionDto> playerMissions = MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions ();
		
		if (null == playerMissions || playerMissions.Count == 0) {
			return;
		}
		
		// Reorders in place whatever list the model returns.
		playerMissions.Sort (SortAcceptedMissionsByStatue);//排序
		foreach (PlayerMissionDto playerMissionTemp in playerMissions) {
			// Missions with null mission data get no row, and neither do type-2 cycle missions
			// while the player has no guild; the latter only retrigger the table layout.
			if (null == playerMissionTemp.mission) {
					
			} else if (playerMissionTemp.mission is CycleMission
					&& ((CycleMission)playerMissionTemp.mission).cycleMissionTypeId == 2
					&& !PlayerModel.Instance.hasGuild()) {
				//invisible guild mission without guild
				taskPanel.GetComponent<UITable> ().sorted = true; 
				taskPanel.GetComponent<UITable> ().repositionNow = true;
			} else {
				_taskItem = NGUITools.AddChild (taskPanel, taskItem);
				_taskItem.GetComponent<PlayerAcceptedItem> ().SetData (playerMissionTemp);
				// taskPanel is assigned after SetData, which does not read it.
				_taskItem.GetComponent<PlayerAcceptedItem> ().taskPanel = taskPanel.GetComponent<UITable> ();
				
				// With sorting off, the table lays rows out in child order, which follows the sort
				// above.
				taskPanel.GetComponent<UITable> ().sorted = false; 
				taskPanel.GetComponent<UITable> ().repositionNow = true;
			}
		}
		
	}
}
