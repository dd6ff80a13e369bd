/*
 * Keeps the player's missions in a dictionary keyed by mission id. Start clears it and requests
 * the server list, and later changes come through AddMission, UpdateMission and RemoveMission,
 * which raise the matching public delegate when one is set. Two more dictionaries hold cycle
 * mission progress and submit counts for each type; the list response seeds them and
 * AddCycleProgress advances them locally. When no type-1 mission is held, a placeholder built from
 * static Mission data near the player's grade is added and remembered, and JudgeForgeMissionDto
 * removes it once a type-1 mission comes in.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.scene.data;
using cn.gecko.broadcast;

public class MissionModel
{
	/** 任务列表更新 */
	public const string EVENT_MISSIONLIST_UPDATE = "EVENT_MISSIONLIST_UPDATE";
	/** 任务完成 */
	public const string EVENT_MISSION_REMOVE = "EVENT_MISSION_REMOVE";
	/** 任务添加 */
	public const string EVENT_MISSION_ADD = "EVENT_MISSION_ADD";
	/** 任务更新 */
	public const string EVENT_MISSION_UPDATE = "EVENT_MISSION_UPDATE";

	/// <summary>
	/// Each callback field below may be null, and every method here that raises one checks for null
	/// first, so with no subscriber the event is simply dropped.
	/// </summary>
	public delegate void Event_MissionList_Update(PlayerMissionDto dto);
	public Event_MissionList_Update callMissionListUpdate;

	public delegate void Event_Mission_Remove(PlayerMissionDto dto);
	public Event_Mission_Remove callMissionRemove;

	public delegate void Event_Mission_Add(PlayerMissionDto dto);
	public Event_Mission_Add callMissionAdd;

	public delegate void Event_Mission_Update(PlayerMissionDto dto);
	public Event_Mission_Update callMissionUpdate;

	public delegate void Event_Mission_Error();
	public Event_Mission_Error callMissionError;

	public delegate void INITMISSIONMARK();
	public INITMISSIONMARK callInitMissionMark;

	public delegate void InitNpcNameAndDialogue(Npc npc, UnityEngine.GameObject npcObj);
	public InitNpcNameAndDialogue callInitNpcNameAndDialogue;

	//每日任务次数计数 key:循环任务类型ID valueOne:进度 valuetwo 次数
	private Dictionary<int, PlayerMissionDto> dict;
	/// <summary>
	/// Keyed by cycle mission type id; holds the progress shown to the player, which is the
	/// server's progress count plus one.
	/// </summary>
	private Dictionary<int, int> cycleProgressDict;
	/// <summary>
	/// Keyed by cycle mission type id; holds submit counts as sent by the server, raised by one on
	/// each AddCycleProgress.
	/// </summary>
	private Dictionary<int, int> cycleSubmitDict;
	/** 刷新任务进度 */
	private int cycleRefreshMissionProgress;

	public MissionModel()
	{
		dict = new Dictionary<int, PlayerMissionDto>();
		cycleProgressDict = new Dictionary<int, int>();
		cycleSubmitDict = new Dictionary<int, int>();
	}

	/// <summary>
	/// All cached state is reset before the request because OnListResponse inserts acceptables with
	/// Dictionary.Add, which throws on a key already present; calling Start again therefore reloads
	/// from scratch.
	/// </summary>
	public void Start()
	{
		dict.Clear();
		cycleProgressDict.Clear();
		cycleSubmitDict.Clear();
		cycleRefreshMissionProgress = 0;
		ServiceRequestAction.requestServer(MissionService.enter(), string.Empty, OnListResponse);
	}

	private void OnListResponse(GeneralResponse e)
	{
		PlayerMissionList temp = e as PlayerMissionList;
		// Acceptables go in first with Add, so two acceptables sharing an id would throw; accepted
		// missions below may then overwrite them.
		foreach (PlayerMissionDto dto in temp.acceptables)
		{
			dict.Add(dto.missionId, dto);
		}
		foreach (PlayerMissionDto dto in temp.acceptedmissions)
		{
			// For cycle missions the player's completion conditions are copied onto dto.mission's
			// submit conditions.
			if (dto.mission is CycleMission)
				dto.mission.submitConditions.submitConditionArray = dto.completions.submitConditionArray;
			// An accepted entry replaces an acceptable one with the same id after logging the
			// clash, so the accepted state wins.
			if (dict.ContainsKey(dto.missionId))
			{
				GameDebuger.Log("Mission hava same id = " + dto.missionId);
				dict[dto.missionId] = dto;
			}
			else
			{
				dict.Add(dto.missionId, dto);
			}
		}

		UpdateCycleMisisonProgress(temp.cycleMissionProgresses);
		UpdateCycleRefreshMissonDto(temp.cycleRefreshMissions);

		// A null argument tells listeners the whole list changed rather than one mission.
		if (callMissionListUpdate != null)
			callMissionListUpdate(null);
		// Runs last, once the dictionary holds every server entry, so the check for an existing
		// type-1 mission sees them all.
		VirtualAndGetTrunkMissionDto();
	}

	#region 循环任务
	public void UpdateCycleMisisonProgress(CycleMissionProgressNotify progressNotify)
	{
		foreach (CycleMissionTypeNotify dto in progressNotify.cycleMissionType)
		{
			// Example: a progressCount of 2 is stored as 3. Types missing from the notify keep
			// their previous values.
			cycleProgressDict[dto.cycleMissionTypeId] = dto.progressCount + 1; //获取的进度自减1 应该显示加一后
			cycleSubmitDict[dto.cycleMissionTypeId] = dto.submitCount;
		}
	}

	/** 更新刷新任务次数 */
	public void UpdateCycleRefreshMissonDto(CycleRefreshMissonDto cycleRefreshMissions)
	{
		if (cycleRefreshMissions == null)
			return;

		// Example: overCount 3 stores 4. A null notify leaves the value unchanged, which after
		// Start is 0.
		cycleRefreshMissionProgress = cycleRefreshMissions.overCount + 1;
	}

	/** 获取刷新任务进度 */
	public int GetCycleRefreshMissionProgressCount()
	{
		return cycleRefreshMissionProgress;
	}

	/** 获取刷新任务上限 */
	public int GetCycleRefreshMissionMaxCount()
	{
		Dictionary<int, CycleMissionType> dic = DataCache.getDicByCls<CycleMissionType>();
		if (dic == null)
			return 0;

		// Returns the maxCount of the first type whose cycleMissionTypeId is 4; no data or no
		// match gives 0.
		foreach (KeyValuePair<int, CycleMissionType> data in dic)
		{
			if (data.Value.cycleMissionTypeId == 4)
			{
				return data.Value.maxCount;
			}
		}
		return 0;
	}

	/// <summary>
	/// 获取循环任务的奖励个数
	/// </summary>
	/// <param name="type">任务类型</param>
	public int GetCycleRewardCount(int type)
	{
		CycleMissionType cmt = DataCache.getDtoByCls<CycleMissionType>(type);
		if (cmt == null)
		{
			return 0;
		}
		return cmt.extraRewardCount;
	}

	/// <summary>
	/// 获取循环任务的总次数
	/// </summary>
	/// <param name="type">任务类型</param>
	public int GetCycleTotalCount(int type)
	{
		CycleMissionType cmt = DataCache.getDtoByCls<CycleMissionType>(type);
		if (cmt == null)
		{
			return 0;
		}
		return cmt.maxCount;
	}

	/// <summary>
	/// 获取循环任务的进度
	/// </summary>
	/// <param name="type">任务类型</param>
	public int GetCycleProgress(int type)
	{
		int progress = 0;
		// A missing type leaves progress at 0, which is reported as 1, so this method never
		// returns 0.
		cycleProgressDict.TryGetValue(type, out progress);
		if (progress == 0)
		{
			progress = 1;
		}
		return progress;
	}

	public int GetCycleSubmitCount(int type)
	{
		int progress = 0;
		cycleSubmitDict.TryGetValue(type, out progress);
		return progress;
	}

	public void AddCycleProgress(int type)
	{
		// Progress wraps on reaching the type's extra reward count: with extraRewardCount 5,
		// progress 5 becomes 1 and progress 3 becomes 4. A type with no config has reward count 0
		// and never wraps, since progress is never 0.
		if (GetCycleProgress(type) == GetCycleRewardCount(type))
		{
			cycleProgressDict[type] = 1;
		}
		else
		{
			cycleProgressDict[type] = GetCycleProgress(type) + 1;
		}
		cycleSubmitDict[type] = GetCycleSubmitCount(type) + 1;
	}

	public void CleanCycleProgress(int type)
	{
		// Resets progress to 1 without touching the submit count.
		cycleProgressDict[type] = 1;
	}
	#endregion

	#region 玩家接受任务获取
	public List<PlayerMissionDto> GetAcceptables()
	{
		List<PlayerMissionDto> list = new List<PlayerMissionDto>();
		foreach (PlayerMissionDto dto in dict.Values)
		{
			// TurnMissionToPlayerMissionDto also builds status-0 entries, so a placeholder trunk
			// mission is listed here.
			if (dto.status == 0)
			{
				list.Add(dto);
			}
		}
		return list;
	}

	public List<PlayerMissionDto> GetAcceptedmissions()
	{
		List<PlayerMissionDto> list = new List<PlayerMissionDto>();
		foreach (PlayerMissionDto dto in dict.Values)
		{
			if (dto.status == 2 || dto.status == 1)
			{
				list.Add(dto);
			}
		}
		return list;
	}
	#endregion

	#region 玩家与NPC
	/** 获取有效的npc的任务状态 */
	public PlayerMissionDto GetNpcState(Npc npc)
	{
		// Picks the highest status among missions this NPC hands out (status 0 only) or takes back
		// (status 1 or 2); ties keep the first one met, since the test is strictly less. Example:
		// acceptable mission A here plus mission B with status 2 submitted here returns B; no
		// match returns null.
		int important = -1;
		PlayerMissionDto showDto = null;
		foreach (PlayerMissionDto dto in dict.Values)
		{
			if ((dto.mission.acceptNpcId == npc.id) && 
				(dto.status == 0) &&
				important < dto.status)
			{
				important = dto.status;
				showDto = dto;
			}
			if (dto.mission.submitNpcId == npc.id)
			{
				if (dto.status == 1 ||
					dto.status == 2)
				{
					if (important < dto.status)
					{
						important = dto.status;
						showDto = dto;
					}
				}
			}
		}
		return showDto;
	}
	#endregion

	public PlayerMissionDto GetPlayerMissionDto(int id)
	{
		if (dict.ContainsKey(id))
		{
			return dict[id];
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Hands out the live dictionary, so changes made through it raise no callback.
	/// </summary>
	public Dictionary<int, PlayerMissionDto> GetPlayerMissionDic()
	{
		return dict;
	}

	#region 初始化任务标记

	public void InitMissionMark()
	{
		if (callInitMissionMark != null)
		{
			callInitMissionMark();
		}
	}
	#endregion

	#region 任务跳转逻辑
	/** 获取趣首当前最小等级任务 */
	public int GetTrunkMissonLimitGrade(Mission mission_)
	{
		// Only type-1 missions are checked; returns the minGrade of the first AcceptCondition_1,
		// or 0 when there is none.
		if (mission_.type == 1)
		{
			for (int i = 0, j = mission_.acceptConditions.acceptConditionArray.Count; i < j; i++)
			{
				AcceptCondition_1 accept_1 = mission_.acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
				if (accept_1 != null)
				{
					return accept_1.minGrade;
				}
			}
		}
		return 0;
	}
	/** 更新趣首任务dto */
	public void UpdatePlayerTrunkMissionDto(PlayerMissionDto missionDto_)
	{
		// Keys are copied first so the dictionary can be written while looping. Every type-1 entry
		// is then set to the same given dto under its old key, whatever that dto's own missionId
		// is.
		List<int> keys = new List<int>(dict.Keys);
		for (int i = 0; i < keys.Count; i++)
		{
			if (dict[keys[i]].mission.type == 1)
			{
				dict[keys[i]] = missionDto_;
			}
		}
	}

	/** 假任务记录 */
	public PlayerMissionDto tempMissionDtoForForgeDto {get; set;}

	/** 任务转换成可以添加的playermissionDto */
	public PlayerMissionDto TurnMissionToPlayerMissionDto(Mission misson)
	{
		// Status 0 makes the result count as acceptable, and completions points at the mission's
		// own submit conditions.
		PlayerMissionDto playerMissionDto = new PlayerMissionDto();
		playerMissionDto.completions = misson.submitConditions;
		playerMissionDto.mission = misson;
		playerMissionDto.missionId = misson.id;
		playerMissionDto.status = 0;
		return playerMissionDto;
	}
	/** 假任务处理 */
	public void JudgeForgeMissionDto(PlayerMissionDto missionDto_)
	{
		// Only an incoming type-1 mission clears the recorded placeholder; RemoveMission raises
		// the remove callback for it before the record is cleared.
		if (missionDto_.mission != null && missionDto_.mission.type == 1 && tempMissionDtoForForgeDto != null)
		{
			RemoveMission(tempMissionDtoForForgeDto.missionId);
			tempMissionDtoForForgeDto = null;
		}
	}
	/** 判断玩家身上是否有趣首任务 */
	public bool CheckPlayerHasTrunkMission()
	{
		bool flag = false;
		foreach (KeyValuePair<int, PlayerMissionDto> dic in dict)
		{
			if (dic.Value.mission.type == 1)
			{
				flag = true;
				break;
			}
		}
		return flag;
	}
	/** 根据玩家的等级匹配最小的任务 */
	public Mission GetMinimumMissionByPlayerGrade()
	{

		// Chooses a type-1 mission whose minimum grade is above the player's grade by one to five,
		// preferring the highest such grade. When several share that grade, the first whose
		// prerequisite mission has a lower minimum grade wins; otherwise the last of the sorted
		// candidates is used.
		List<Mission> trunkMissonArray_1 = new List<Mission>();
		List<Mission> missionArray = DataCache.getArrayByCls<Mission>();
		if (missionArray != null)
		{
			foreach (Mission mission_ in missionArray)
			{
				if (mission_.type == 1)
				{
					trunkMissonArray_1.Add(mission_);
				}
			}
		}
		//找出玩家等级当前 六级以内的任务
		List<Mission> trunkMissonArray = new List<Mission>();
		if (trunkMissonArray_1.Count > 0)
		{
			foreach (Mission mission_ in trunkMissonArray_1)
			{
				for (int i = 0; i < mission_.acceptConditions.acceptConditionArray.Count; i++)
				{
					AcceptCondition_1 accept_1 = mission_.acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
					if (accept_1 != null)
					{
						// Example: at grade 10 a mission with minGrade 11 through 15 is kept;
						// minGrade 10 or 16 is dropped.
						if (accept_1.minGrade <= PlayerModel.Instance.GetPlayer().grade + 5 && accept_1.minGrade > PlayerModel.Instance.GetPlayer().grade)
						{
							trunkMissonArray.Add(mission_);
						}
					}
				}
			}
		}

		//找出最大的一个任务
		trunkMissonArray.Sort(SortAccordMission);

		Mission virtualMision = null;

		if (trunkMissonArray.Count > 1)
		{
			List<Mission> trunkmissonArray_2 = new List<Mission>();
			AcceptCondition_1 maxMission = null;
			// maxMission ends as the cast of the last accept condition of the last, highest-graded
			// candidate; when that is not an AcceptCondition_1 it stays null and nothing is
			// collected below.
			for (int i = 0, j = trunkMissonArray.Count; i < trunkMissonArray[j - 1].acceptConditions.acceptConditionArray.Count; i++)
			{
				maxMission = trunkMissonArray[j - 1].acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
			}

			foreach (Mission mission_ in trunkMissonArray)
			{
				for (int i = 0; i < mission_.acceptConditions.acceptConditionArray.Count; i++)
				{
					AcceptCondition_1 accept_1 = mission_.acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
					if (accept_1 != null && maxMission != null)
					{
						if (accept_1.minGrade == maxMission.minGrade)
						{
							trunkmissonArray_2.Add(mission_);
						}
					}
				}
			}
			// Only a tie at the top grade triggers the prerequisite check; a single match falls
			// through to the fallback.
			if (trunkmissonArray_2.Count > 1)
			{
				foreach (Mission mission_ in trunkmissonArray_2)
				{
					for (int i = 0; i < mission_.acceptConditions.acceptConditionArray.Count; i++)
					{
						AcceptCondition_5 accept_5 = mission_.acceptConditions.acceptConditionArray[i] as AcceptCondition_5;
						if (accept_5 != null)
						{
							Mission perMission = DataCache.getDtoByCls<Mission>(accept_5.perMissionId);
							if (perMission != null)
							{
								for (int j = 0; j < perMission.acceptConditions.acceptConditionArray.Count; j++)
								{
									AcceptCondition_1 accept_1 = perMission.acceptConditions.acceptConditionArray[j] as AcceptCondition_1;
									if (accept_1 != null)
									{
										for (int k = 0; k < mission_.acceptConditions.acceptConditionArray.Count; k++)
										{
											AcceptCondition_1 accept_1_1 = mission_.acceptConditions.acceptConditionArray[k] as AcceptCondition_1;
											if (accept_1_1 != null)
											{
												if (accept_1_1.minGrade > accept_1.minGrade)
												{
													virtualMision = mission_;
													break;
												}
											}
										}
									}
									if (virtualMision != null)
									{
										break;
									}
								}
							}
						}
						if (virtualMision != null)
						{
							break;
						}
					}
				}
			}
		}

		// With no tie break, the last candidate after the ascending sort is used; no candidates
		// give null.
		if (virtualMision == null && trunkMissonArray.Count > 0)
		{
			virtualMision = trunkMissonArray[trunkMissonArray.Count - 1];
		}

		return virtualMision;
	}
	/** 进行任务的排序 */
	private int SortAccordMission(Mission mission_1, Mission mission_2)
	{
		// Each loop leaves its variable as the cast of the last accept condition only, so ordering
		// uses that condition's minGrade; if either is not an AcceptCondition_1 the two compare as
		// equal.
		AcceptCondition_1 accept_1 = null;

		for (int i = 0; i < mission_1.acceptConditions.acceptConditionArray.Count; i++)
		{
			accept_1 = mission_1.acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
		}

		AcceptCondition_1 accept_2 = null;

		for (int i = 0; i < mission_2.acceptConditions.acceptConditionArray.Count; i++)
		{
			accept_2 = mission_2.acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
		}

		if (accept_1 != null && accept_2 != null)
		{
			return accept_1.minGrade.CompareTo(accept_2.minGrade);
		}

		return 0;
	}
	/** 虚拟获取趣首数据 此参数防止玩家没有任务时所需要的虚拟任务 */
	public void VirtualAndGetTrunkMissionDto()
	{
		// A found mission is both remembered as the placeholder and inserted, which raises the add
		// callback.
		PlayerMissionDto dto = GetMinimumTrunkMission();
		if (dto != null)
		{
			tempMissionDtoForForgeDto = dto;
			AddMission(dto);
		}
	}
	/** 获取最小趣首任务 */
	public PlayerMissionDto GetMinimumTrunkMission(bool inMainViewSort = true)
	{
		// Yields nothing while any type-1 mission, placeholder included, is already held.
		if (!CheckPlayerHasTrunkMission())
		{
			Mission mission_ = GetMinimumMissionByPlayerGrade();

			if (mission_ != null)
			{
				PlayerMissionDto dicDto = TurnMissionToPlayerMissionDto(mission_);
				if (dicDto != null)
				{
					return dicDto;
				}
			}
		}
		return null;
	}
	#endregion

	/// <summary>
	/// 刷新环任务的逻辑
	/// </summary>
	public bool JudgePlayerCanGetRefreshMission()
	{
		if(!FunctionPermissionConst.CycleRefreshMission())
		{
			return false;
		}

		// Refuses once the refresh progress reaches the limit: with a maxCount of 10, a stored
		// progress of 10 returns false.
		if (GetCycleRefreshMissionProgressCount() >= MissionManager.Instance.GetMinssionModel().GetCycleRefreshMissionMaxCount())
		{
			return false;
		}

		List<CycleRefreshGradeInterval> CRgradeIntervalList = DataCache.getArrayByClsWithoutSort<CycleRefreshGradeInterval>();
		Npc npc = null;
		//找到匹配等级
		for (int i=0; i< CRgradeIntervalList.Count; i++)
		{
			// Uses the first configured interval containing the player's grade, bounds inclusive;
			// the result is true only if that interval's NPC exists in the data.
			if (CRgradeIntervalList[i].minGrade <= PlayerModel.Instance.GetPlayer().grade
				&& PlayerModel.Instance.GetPlayer().grade <= CRgradeIntervalList[i].maxGrade)
			{
				npc = DataCache.getDtoByCls<Npc>(CRgradeIntervalList[i].accpetMissionNpcId);
				break;
			}
		}

		if (npc == null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// 删除任务
	/// </summary>
	/// <param name="missionId">Mission id.</param>
	public void RemoveMission(int missionId)
	{
		if (!dict.ContainsKey(missionId))
		{
			return;
		}

		// The entry is removed before anyone is notified, so handlers already see it gone.
		PlayerMissionDto missionEntry = dict[missionId];
		dict.Remove(missionId);

		// Guide path clearing runs only when a remove handler is set.
		if (callMissionRemove != null)
		{
			//删除调用清除方法清除
			MissionGuidePathFinder.Instance.ClearPlayerChoseMissionDto(missionEntry);
			callMissionRemove(missionEntry);
		}
	}

	/// <summary>
	/// 添加任务
	/// </summary>
	/// <param name="mission">Mission.</param>
	public void AddMission(PlayerMissionDto mission)
	{
		// An id already present is ignored without a callback.
		if (!dict.ContainsKey(mission.missionId))
		{
			dict.Add(mission.missionId, mission);

			if (callMissionAdd != null)
				callMissionAdd(mission);
		}
	}

	/// <summary>
	/// 更新任务
	/// </summary>
	/// <param name="mission">Mission.</param>
	public void UpdateMission(PlayerMissionDto mission)
	{
		PlayerMissionDto missionEntry = GetPlayerMissionDto(mission.missionId);
		if (missionEntry != null)
		{
			// A status-0 update for a known mission is dropped, so it cannot turn back into an
			// acceptable one.
			if (mission.status == 0)
			{
				return;
			}

			// The stored object is kept and only its status and completions are copied, so its
			// mission field stays as it was.
			missionEntry.status = mission.status;
			missionEntry.completions = mission.completions;

			// Status 3 removes the mission and raises the remove callback instead of the update
			// one.
			if (missionEntry.status == 3)
			{
				RemoveMission(mission.missionId);
			}
			else if (callMissionUpdate != null)
			{
				callMissionUpdate(missionEntry);
			}
		}
		else
		{
			AddMission(mission);
		}
	}

	/// <summary>
	/// 替换任务
	/// </summary>
	public void ReSetMissionDto(PlayerMissionDto mission)
	{
		// Replacing an existing entry raises no callback; only a new id goes through AddMission.
		if (dict.ContainsKey(mission.missionId))
		{
			dict[mission.missionId] = mission;
		}
		else
		{
			AddMission(mission);
		}
	}

	public void MissionError()
	{
		if (callMissionError != null)
			callMissionError();
	}

	/// <summary>
	/// Inits the npc name.
	/// </summary>
	/// <param name="npc">Npc.</param>
	/// <param name="npcObj">Npc prefab体.</param>
	public void InitNpcName(Npc npc, UnityEngine.GameObject npcObj)
	{
		if (callInitNpcNameAndDialogue != null)
		{
			callInitNpcNameAndDialogue(npc, npcObj);
		}
	}

	/// <summary>
	/// 清除联盟任务
	/// </summary>
	public void RemoveGuildMission()
	{
		if (GetAcceptedmissions() == null)
			return;
		List<PlayerMissionDto> lstDto = GetAcceptedmissions();
		for (int i = 0; i < lstDto.Count; i++)
		{
			if (lstDto[i].mission is CycleMission)
			{
				CycleMission cycleMission = lstDto[i].mission as CycleMission;
				// Only accepted cycle missions with cycleMissionTypeId 2 are removed.
				if (cycleMission.cycleMissionTypeId == 2)
				{
					if (dict.ContainsKey(lstDto[i].missionId))
					{
						RemoveMission(lstDto[i].missionId);
					}
				}
			}
		}
	}

	/// <summary>
	/// 获取mission最小等级的方法
	/// </summary>
	/// <returns>The accept mission minimum grade.</returns>
	/// <param name="mission">Mission.</param>
	public static int GetAcceptMissionMinGrade(Mission mission)
	{
		// Like GetTrunkMissonLimitGrade but without the type check; a null mission or no
		// AcceptCondition_1 gives 0.
		if (mission == null)
		{
			return 0;
		}

		AcceptCondition_1 accept_1 = null;
		AcceptCondition ac = null;

		for (int i = 0, j = mission.acceptConditions.acceptConditionArray.Count; i < j; i++)
		{
			ac = mission.acceptConditions.acceptConditionArray[i];
			if (ac != null && ac is AcceptCondition_1)
			{
				accept_1 = ac as AcceptCondition_1;
				return accept_1.minGrade;
			}
		}
		return 0;
	}

	public static bool IsCycleRefreshNpc(Npc n)
	{
		NpcGeneral ng = n as NpcGeneral;

		if (ng != null && ng.npcFunctionId != null && ng.npcFunctionId.Count > 0)
		{
			// Reads static config value 1394 with default 0 and reports whether the NPC's function
			// ids contain it; non-general NPCs or empty lists give false.
			int rtGfId = AppUtils.GetStaticConfigValue(1394, 0);
			bool result = ng.npcFunctionId.IndexOf(rtGfId) != -1;
			return result;
		}
		return false;
	}
}
