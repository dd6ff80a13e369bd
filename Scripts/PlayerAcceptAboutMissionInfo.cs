/*
 * Builds the acceptable-missions list under table by cloning the row prefab once per entry. Start
 * adds trunk missions first, then cycle-mission NPCs the player may still take, then at most one
 * refresh-mission row. After those it adds from the first ten other acceptable missions, sorted
 * and filtered by grade. If no step set the found flag, a tip chosen by player grade is shown
 * instead. Rows call back into SetOnClickAccepteItem so only one row is marked selected at a time.
 */
using UnityEngine;
using System.Collections.Generic;

using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.scene.data;

public class PlayerAcceptAboutMissionInfo : BaseTabContentView {
	public GameObject table;
	public UILabel tipLbl;

	public const int MissionType_Newbie = 0;
	public const int MissionType_Trunk = 1;
	public const int MissionType_Branch = 2;

	/// <summary>
	/// Row prefab loaded in Awake and cloned by InitMissionItem and the cycle-mission methods.
	/// </summary>
	private GameObject taskItem;
	private GameObject itemSObj;
	private AcceptAboutItem acceptAboutItem;
	/// <summary>
	/// Decides whether the empty-list tip appears. The trunk and other-mission steps set it
	/// whenever their candidate list is non-empty, even if every candidate is then skipped by
	/// grade.
	/// </summary>
	private bool isPlayerHasAcceptAboutMission;
	/// <summary>
	/// Holds only the most recently added row.
	/// </summary>
	private GameObject _taskItem;

	void Awake() {
		taskItem = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabDailyContent/MissionTask/AcceptAboutItem") as GameObject;
		if(taskItem == null) {
			GameDebuger.Log("Can't Find playerDailyWorkInfo Prefab", true);
		}
		
		itemSObj = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetEquipment/EquipmentSprite") as GameObject;
		if(itemSObj == null) {
			GameDebuger.Log("Can't Find ItemSprite", true);
			return;
		}
	}

	void Start() {
		tipLbl.text = string.Empty;
		gameObject.GetComponent<UIPanel>().Refresh();
		List<PlayerMissionDto> TrunkPlayerMissionList = GetTrunkPlayerMissionList();
		if(TrunkPlayerMissionList.Count > 0) {
			foreach(PlayerMissionDto dto in TrunkPlayerMissionList) {
				InitMissionItem(dto);
			}
			isPlayerHasAcceptAboutMission = true;
		}
		
		ShowCycleMissionInfo();
		ShowCycleRefreshMissionInfo();
		List<PlayerMissionDto> exceptTrunkPlayerMissionList = GetExceptTrunkMission();
		if(exceptTrunkPlayerMissionList.Count > 0) {
			exceptTrunkPlayerMissionList.Sort(new System.Comparison<PlayerMissionDto>(SortMissionExceptTrunk));
			// Only the first ten after sorting are considered. Those whose minGrade is above the
			// player's grade are skipped, not replaced, so fewer than ten rows can appear.
			int count = 10;
			if(exceptTrunkPlayerMissionList.Count < 10)
				count = exceptTrunkPlayerMissionList.Count;
			for(int i=0; i<count; i++) {
				if(JudgePlayerGradeThanMissionMinGrade(exceptTrunkPlayerMissionList[i])) {
					continue;
				}
				
				InitMissionItem(exceptTrunkPlayerMissionList[i]);
			}
			isPlayerHasAcceptAboutMission = true;
		}
		
		// Grade 30 or above gets the long left-aligned message, lower grades a short centred one.
		if(!isPlayerHasAcceptAboutMission) {
			if( PlayerModel.Instance.GetPlayer().grade >= 30 )
			{
				tipLbl.text = I18nMessagesManager.gettext("风起云涌、星沉碧落，都不及你修行求真的瞬息神速。你已完成了所有[00FF00]【可接任务】[-]，此刻已是天下太平、生灵安乐，暂时没有更多突发状况了。但世间仍有许多隐秘之地与幻境仙所，不要停下你探索的脚步，冒险才刚刚开始！特色系统[00FF00]【乾坤斗阵】、【延维塔】、【问途】[-]，更多的[00FF00]【副本】[-]与[00FF00]【迷宫】[-]都在等待你的探索，丰厚奖励与新的妖灵触手可得！");
				tipLbl.pivot = UIWidget.Pivot.Left;
			} else { 
				tipLbl.text =  I18nMessagesManager.gettext("[00FF00]目前还没有可接任务！[-]");
				tipLbl.pivot = UIWidget.Pivot.Center;
			}
		}
		
		table.GetComponent<UITable>().repositionNow = true;
	}

	private List<PlayerMissionDto> GetTrunkPlayerMissionList() {
		List<PlayerMissionDto> trunkPlayerMissionList = new List<PlayerMissionDto>();
		foreach(PlayerMissionDto d in MissionManager.Instance.GetMinssionModel().GetAcceptables()) {
			if(d.mission.type == MissionType_Trunk) {
				trunkPlayerMissionList.Add(d);
			}
		}
		return trunkPlayerMissionList;
	}

	private List<PlayerMissionDto> GetExceptTrunkMission() {
		List<PlayerMissionDto> exceptTrunkPlayerMissionList = new List<PlayerMissionDto>();
		foreach(PlayerMissionDto d in MissionManager.Instance.GetMinssionModel().GetAcceptables()) {
			if(d.mission.type == MissionType_Trunk) continue;
			
			exceptTrunkPlayerMissionList.Add(d);
		}
		return exceptTrunkPlayerMissionList;
	}
	
	/// <summary>
	/// Newbie missions sort before other types, and two different non-newbie types compare equal.
	/// Branch pairs are ordered by _BranchSort, and other same-type pairs compare equal. List.Sort
	/// is not stable, so equal pairs may change order.
	/// </summary>
	private int SortMissionExceptTrunk(PlayerMissionDto arg1, PlayerMissionDto arg2) {
		if(arg1.mission.type != arg2.mission.type) {
			if(arg1.mission.type == MissionType_Newbie) return -1;
			if(arg2.mission.type == MissionType_Newbie) return 1;
			return 0;
		}
		
		if(arg1.mission.type == MissionType_Branch) return _BranchSort(arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Returns true (skip the mission) when any AcceptCondition_1 requires a higher grade than the
	/// player's, e.g. minGrade 25 at grade 20. Trunk missions always return false.
	/// </summary>
	private bool JudgePlayerGradeThanMissionMinGrade(PlayerMissionDto missionDto) {
		if(missionDto.mission.type == MissionType_Trunk) return false;
		
		for(int k = 0; k < missionDto.mission.acceptConditions.acceptConditionArray.Count; k++) {
			AcceptCondition_1 acceptCondition = missionDto.mission.acceptConditions.acceptConditionArray[k] as AcceptCondition_1;
			if(acceptCondition == null) continue;
			
			if(acceptCondition.minGrade > PlayerModel.Instance.GetPlayer().grade) {
				return true;
			}
		}
		return false;
	}
		
	private void InitMissionItem(PlayerMissionDto dto) {
		_taskItem = NGUITools.AddChild(table, taskItem);
		_taskItem.GetComponent<AcceptAboutItem>().SetData(dto);
	}
	
	/// <summary>
	/// Scans accepted missions of type 3 or 4 for a CycleMission with the given cycle type id.
	/// </summary>
	public static bool HadAcceptedCycleMission(int type) {
		List<PlayerMissionDto> playerMissionDtoList = MissionManager.Instance.GetMinssionModel().GetAcceptedmissions();
		for(int i = 0, count = playerMissionDtoList.Count; i < count; i++) {
			if(playerMissionDtoList[i].mission.type == 3  || playerMissionDtoList[i].mission.type == 4) {
				CycleMission cycleMission = playerMissionDtoList[i].mission as CycleMission;
				if(cycleMission.cycleMissionTypeId == type) {
					return true;
				} 
			}
		}
		return false;
	}

	/// <summary>
	/// For each NpcCycleMission in DataCache whose cycle type is not already accepted, a row is
	/// added only if submits remain and the player's grade lies in the type's band. Cycle type 2
	/// also requires the player to have a guild.
	/// </summary>
	private void ShowCycleMissionInfo() {
		List<Npc> npcList = DataCache.getArrayByCls<Npc>();
		for(int i = 0; i < npcList.Count; i++) {
			if(npcList[i] is NpcCycleMission) {
				NpcCycleMission npcCycleMission = npcList[i] as NpcCycleMission;
				bool hasAccepted = HadAcceptedCycleMission(npcCycleMission.cycleMissionTypeId);
				if(!hasAccepted) {			
					if(JudgeMissionCanotDoCount(npcCycleMission)) continue;
					if(!JudgePlayerGradeAndMissionGuide(npcCycleMission)) continue;

					if(npcCycleMission.cycleMissionTypeId == 2) {
						if(!PlayerModel.Instance.hasGuild()) {
							continue;
						}
					}

					_taskItem = NGUITools.AddChild(table, taskItem);
					_taskItem.GetComponent<AcceptAboutItem>().SetData(npcCycleMission);
					isPlayerHasAcceptAboutMission = true;
				}		
			}	
		}
	}

	/// <summary>
	/// Adds one refresh-mission row when the mission model allows it and no accepted mission has
	/// type 4.
	/// </summary>
	private void ShowCycleRefreshMissionInfo() {
		if(MissionManager.Instance.GetMinssionModel().JudgePlayerCanGetRefreshMission()) {
			List<PlayerMissionDto> playerMissionDtoList = MissionManager.Instance.GetMinssionModel().GetAcceptedmissions();
			foreach(PlayerMissionDto playerMissionDto in playerMissionDtoList) {
				if(playerMissionDto.mission.type == 4) {
					return;
				}
			}

			_taskItem = NGUITools.AddChild(table, taskItem);
			_taskItem.GetComponent<AcceptAboutItem>().SetCycleRefresMission();
			isPlayerHasAcceptAboutMission = true;

		}
	}

	/// <summary>
	/// The band is inclusive at both ends, e.g. 10–20 accepts grades 10 and 20.
	/// </summary>
	public static bool JudgePlayerGradeAndMissionGuide(NpcCycleMission npcCycleMission) {
		CycleMissionType cycleMissionType = DataCache.getDtoByCls<CycleMissionType>(npcCycleMission.cycleMissionTypeId);
		if(PlayerModel.Instance.GetPlayer().grade >= cycleMissionType.minGrade && PlayerModel.Instance.GetPlayer().grade <= cycleMissionType.maxGrade) {
			return true;
		}else {
			return false;
		}
	}

	/// <summary>
	/// True once the submitted count reaches the total, e.g. 10 of 10; such cycle types get no row.
	/// </summary>
	public static bool JudgeMissionCanotDoCount(NpcCycleMission npcCycleMission) {		
		int count = MissionManager.Instance.GetMinssionModel().GetCycleSubmitCount(npcCycleMission.cycleMissionTypeId);
		int totalCount = MissionManager.Instance.GetMinssionModel().GetCycleTotalCount(npcCycleMission.cycleMissionTypeId);		
		
		if(count >= totalCount) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses the last AcceptCondition_1 found in each mission. Higher minGrade sorts first, e.g. 30
	/// before 20, because arg_2 is compared to arg_1. If either mission lacks one, the pair
	/// compares equal.
	/// </summary>
	private int _BranchSort(PlayerMissionDto arg_1, PlayerMissionDto arg_2) {
		
		AcceptCondition acceptCondition_1 = null;
		AcceptCondition acceptCondition_2 = null;
		AcceptCondition_1 acceptCondition1_1 = null;
		AcceptCondition_1 acceptCondition1_2 = null;
		
		for(int i=0,count=arg_1.mission.acceptConditions.acceptConditionArray.Count; i<count; i++) {
			acceptCondition_1 = arg_1.mission.acceptConditions.acceptConditionArray[i];
			if(acceptCondition_1 != null && acceptCondition_1 is AcceptCondition_1 ) {
				acceptCondition1_1 = acceptCondition_1 as AcceptCondition_1;
			}
		}
		
		for(int j=0,count2=arg_2.mission.acceptConditions.acceptConditionArray.Count; j<count2; j++) {
			acceptCondition_2 = arg_2.mission.acceptConditions.acceptConditionArray[j];
			if(acceptCondition_2 != null && acceptCondition_2 is AcceptCondition_1) {
				acceptCondition1_2 = acceptCondition_2 as AcceptCondition_1;
			}
		}
		
		if(acceptCondition1_1 != null && acceptCondition1_2 != null) {
			return acceptCondition1_2.minGrade.CompareTo(acceptCondition1_1.minGrade);
		}
		
		return 0;
	}

	/// <summary>
	/// Deselects the previous row before selecting the new one; passing null only clears the
	/// selection.
	/// </summary>
	public void SetOnClickAccepteItem(AcceptAboutItem item) {
		if(acceptAboutItem != null) {
			acceptAboutItem.SetSelect(false);
		}
		acceptAboutItem = item;
		if(acceptAboutItem != null) {
			acceptAboutItem.SetSelect(true);
		}
	}
}
