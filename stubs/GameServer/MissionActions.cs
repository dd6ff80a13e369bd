// Stand-in for the game server's MissionService handlers (not the real server): the role's mission list, accept,
// submit and drop, computed from the Mission table and the role's missions.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row of what a submitted mission gives.</summary>
		const int TRACE_MISSION_SUBMIT = 502;

		void RegisterMission()
		{
			_handlers["/mission/enter"] = MissionEnter;
			_handlers["/mission/accept"] = MissionAccept;
			_handlers["/mission/submit"] = MissionSubmit;
			_handlers["/mission/drop"] = MissionDrop;
		}

		/// <summary>enter(): the missions the role may accept now and the ones it holds.</summary>
		GeneralResponse MissionEnter(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerMissionList list = new PlayerMissionList();
			list.acceptables = new List<PlayerMissionDto>();
			list.acceptedmissions = new List<PlayerMissionDto>();
			foreach (Mission m in _tables.Rows<Mission>())
			{
				if (p.missions.ContainsKey(m.id))
				{
					list.acceptedmissions.Add(MissionDto(m, p.missions[m.id]));
				}
				else if (MissionAcceptable(p, m) == null)
				{
					list.acceptables.Add(MissionDto(m, PlayerMissionDto.PlayerMissionStatus_Acceptable));
				}
			}
			list.cycleMissionProgresses = new CycleMissionProgressNotify();
			list.cycleMissionProgresses.cycleMissionType = new List<CycleMissionTypeNotify>();
			return list;
		}

		/// <summary>Null when the role may accept m now; else why not.</summary>
		string MissionAcceptable(PlayerState p, Mission m)
		{
			if (p.missions.ContainsKey(m.id))
			{
				return "任务已接受";
			}
			if (p.missionsDone.Contains(m.id) && m.repeatType != Mission.MissionRepeatType_Daily)
			{
				return "任务已完成";
			}
			// A mission that follows another waits until that one is submitted.
			foreach (Mission before in _tables.Rows<Mission>())
			{
				if (before.nextMissionId == m.id && !p.missionsDone.Contains(before.id))
				{
					return "前置任务未完成";
				}
			}
			if (m.acceptConditions != null && m.acceptConditions.acceptConditionArray != null)
			{
				foreach (AcceptCondition c in m.acceptConditions.acceptConditionArray)
				{
					AcceptCondition_1 grade = c as AcceptCondition_1;
					if (grade != null && p.grade < grade.minGrade)
					{
						return "等级不足";
					}
					AcceptCondition_5 first = c as AcceptCondition_5;
					if (first != null && !p.missionsDone.Contains(first.perMissionId))
					{
						return "前置任务未完成";
					}
				}
			}
			return null;
		}

		/// <summary>The role's state of m; completions count what is done of each submit condition.</summary>
		static PlayerMissionDto MissionDto(Mission m, int status)
		{
			PlayerMissionDto dto = new PlayerMissionDto();
			dto.missionId = m.id;
			dto.status = status;
			dto.completions = new SubmitConditions();
			dto.completions.submitConditionArray = new List<SubmitCondition>();
			if (m.submitConditions != null && m.submitConditions.submitConditionArray != null)
			{
				foreach (SubmitCondition c in m.submitConditions.submitConditionArray)
				{
					SubmitCondition done = (SubmitCondition)Activator.CreateInstance(c.GetType());
					done.id = c.id;
					done.index = c.index;
					done.currentCount = status == PlayerMissionDto.PlayerMissionStatus_Submitable ? 1 : 0;
					dto.completions.submitConditionArray.Add(done);
				}
			}
			return dto;
		}

		/// <summary>accept(missionId): the mission becomes the role's, in progress.</summary>
		GeneralResponse MissionAccept(Session session, List<object> args)
		{
			return AcceptMission(session.player, Convert.ToInt32(args[0]));
		}

		GeneralResponse AcceptMission(PlayerState p, int missionId)
		{
			Mission m = _tables.Row<Mission>(missionId);
			if (m == null)
			{
				return Error("任务不存在");
			}
			string refused = MissionAcceptable(p, m);
			if (refused != null)
			{
				return Error(refused);
			}
			p.missions[m.id] = PlayerMissionDto.PlayerMissionStatus_Progress;
			return MissionDto(m, PlayerMissionDto.PlayerMissionStatus_Progress);
		}

		/// <summary>submit(missionId): an accepted mission whose conditions are met ends and gives its rewards
		/// (silver and exp to the role, told by the wealth and exp notifies).</summary>
		GeneralResponse MissionSubmit(Session session, List<object> args)
		{
			return SubmitMission(session, Convert.ToInt32(args[0]));
		}

		GeneralResponse SubmitMission(Session session, int missionId)
		{
			PlayerState p = session.player;
			Mission m = _tables.Row<Mission>(missionId);
			if (m == null)
			{
				return Error("任务不存在");
			}
			if (!p.missions.ContainsKey(m.id))
			{
				return Error("任务未接受");
			}
			if (!MissionConditionsMet(p, m))
			{
				return Error("任务条件未达成");
			}
			p.missions.Remove(m.id);
			p.missionCounts.Remove(m.id);
			List<Mission> before = new List<Mission>();
			foreach (Mission other in _tables.Rows<Mission>())
			{
				if (!p.missions.ContainsKey(other.id) && MissionAcceptable(p, other) != null) before.Add(other);
			}
			p.missionsDone.Add(m.id);
			// The missions this one opens are told as acceptable; the line's next one the client accepts itself.
			foreach (Mission opened in before)
			{
				if (opened.id != m.nextMissionId && MissionAcceptable(p, opened) == null)
				{
					session.notifies.Add(MissionDto(opened, PlayerMissionDto.PlayerMissionStatus_Acceptable));
				}
			}

			SubmitRewards rewards = new SubmitRewards();
			rewards.rewardArray = m.submitRewards != null && m.submitRewards.rewardArray != null ? m.submitRewards.rewardArray : new List<ItemDto>();
			rewards.maleRewardArray = m.submitRewards != null && m.submitRewards.maleRewardArray != null ? m.submitRewards.maleRewardArray : rewards.rewardArray;
			List<ItemDto> given = p.gender == XYPlayerDto.Gender_Male ? rewards.maleRewardArray : rewards.rewardArray;
			long exp = 0;
			int silver = 0;
			foreach (ItemDto item in given)
			{
				if (item.itemId == ITEM_SILVER) silver += item.itemCount;
				else if (item.itemId == ITEM_EXP) exp += item.itemCount;
			}
			if (silver > 0)
			{
				p.silver += silver;
				session.notifies.Add(Wealth(p, TRACE_MISSION_SUBMIT));
			}
			if (exp > 0)
			{
				session.notifies.Add(GainExp(p, exp, TRACE_MISSION_SUBMIT));
			}
			return rewards;
		}

		/// <summary>Talking to the submitting NPC is what a talk condition asks (the client submits from that NPC's
		/// dialogue); any other condition waits until the role's state says it is met.</summary>
		bool MissionConditionsMet(PlayerState p, Mission m)
		{
			if (p.missions[m.id] == PlayerMissionDto.PlayerMissionStatus_Submitable) return true;
			if (m.submitConditions == null || m.submitConditions.submitConditionArray == null) return true;
			foreach (SubmitCondition c in m.submitConditions.submitConditionArray)
			{
				SubmitCondition_13 talk = c as SubmitCondition_13;
				if (talk == null || talk.npcId != m.submitNpcId) return false;
			}
			return true;
		}

		/// <summary>A PvE battle won against an NPC monster counts for the role's missions in progress whose target it is;
		/// a mission whose count is reached may be submitted, told by its notify.</summary>
		void MissionMonsterBeaten(Session session, int npcMonsterId)
		{
			PlayerState p = session.player;
			foreach (int id in new List<int>(p.missions.Keys))
			{
				Mission m = _tables.Row<Mission>(id);
				if (p.missions[id] != PlayerMissionDto.PlayerMissionStatus_Progress || m == null || m.submitConditions == null || m.submitConditions.submitConditionArray == null) continue;
				foreach (SubmitCondition c in m.submitConditions.submitConditionArray)
				{
					SubmitCondition_1 fight = c as SubmitCondition_1;
					MissionTarget target = fight == null ? null : _tables.Row<MissionTarget>(fight.missionTargetId);
					if (target == null || target.npcMonsterId != npcMonsterId) continue;
					int count;
					p.missionCounts.TryGetValue(id, out count);
					p.missionCounts[id] = ++count;
					if (count >= fight.missionTargetCount)
					{
						p.missions[id] = PlayerMissionDto.PlayerMissionStatus_Submitable;
						session.notifies.Add(MissionDto(m, PlayerMissionDto.PlayerMissionStatus_Submitable));
					}
				}
			}
		}

		/// <summary>drop(missionId): an accepted mission other than the main line is given up.</summary>
		GeneralResponse MissionDrop(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Mission m = _tables.Row<Mission>(Convert.ToInt32(args[0]));
			if (m == null || !p.missions.ContainsKey(m.id))
			{
				return Error("任务未接受");
			}
			if (m.type == Mission.MissionType_Trunk)
			{
				return Error("主线任务不能放弃");
			}
			p.missions.Remove(m.id);
			return new SuccessResponse();
		}

		/// <summary>Adds exp to the role, raising its grade while the ExpGrade rows allow; the notify that tells it.</summary>
		PlayerExpNotify GainExp(PlayerState p, long exp, int traceTypeId)
		{
			PlayerExpNotify notify = new PlayerExpNotify();
			notify.oldGrade = p.grade;
			p.exp += exp;
			ExpGrade row = _tables.Row<ExpGrade>(p.grade);
			while (row != null && p.exp >= row.needExp && _tables.Row<ExpGrade>(p.grade + 1) != null)
			{
				p.exp -= row.needExp;
				p.grade++;
				row = _tables.Row<ExpGrade>(p.grade);
			}
			notify.playerId = p.id;
			notify.exp = p.exp;
			notify.grade = p.grade;
			notify.traceTypeId = traceTypeId;
			return notify;
		}
	}
}
