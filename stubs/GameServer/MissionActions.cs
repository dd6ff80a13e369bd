// Stand-in for the game server's MissionService handlers (not the real server): the role's mission list, accept,
// submit and drop, computed from the Mission table and the role's missions.
using System;
using System.Collections.Generic;
using System.Reflection;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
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
			_handlers["/mission/openCycleRefresh"] = MissionOpenCycleRefresh;
			_handlers["/mission/cycleRefresh"] = MissionCycleRefresh;
			_handlers["/mission/rewardCycleRefresh"] = MissionRewardCycleRefresh;
			_handlers["/mission/autoFinish"] = MissionAutoFinish;
		}

		/// <summary>enter(): the missions the role may accept now and the ones it holds.</summary>
		GeneralResponse MissionEnter(Session session, List<object> args)
		{
			PlayerState p = session.player;
			MissionNewDay(p);
			PlayerMissionList list = new PlayerMissionList();
			list.acceptables = new List<PlayerMissionDto>();
			list.acceptedmissions = new List<PlayerMissionDto>();
			foreach (Mission m in _tables.Rows<Mission>())
			{
				if (p.missions.ContainsKey(m.id))
				{
					list.acceptedmissions.Add(MissionDto(m, p.missions[m.id]));
				}
				// Cycle missions are offered by their npc's talk and the bounty board, not in this list.
				else if (!(m is CycleMission) && MissionAcceptable(p, m) == null)
				{
					list.acceptables.Add(MissionDto(m, PlayerMissionDto.PlayerMissionStatus_Acceptable));
				}
			}
			list.cycleMissionProgresses = CycleProgress(p);
			if (p.bountyOrders.Count > 0)
			{
				list.cycleRefreshMissions = BountyBoard(p);
			}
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
			if (m.type == Mission.MissionType_Cycle_Daily_Refresh && BountyOrderOf(p, m.id) == 0)
			{
				return "悬赏榜上没有这个任务";
			}
			CycleMission cycle = m as CycleMission;
			if (m.type == Mission.MissionType_Cycle && cycle != null)
			{
				CycleMissionType type = _tables.Row<CycleMissionType>(cycle.cycleMissionTypeId);
				if (type == null || CycleHeld(p, cycle.cycleMissionTypeId) != null)
				{
					return "已有同类循环任务";
				}
				if (CycleDone(p, type.id) >= type.maxCount)
				{
					return "今日循环任务次数已用完";
				}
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

		/// <summary>The role's state of m; completions are its submit conditions as the row holds them, counting what is
		/// done of each.</summary>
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
					foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						field.SetValue(done, field.GetValue(c));
					}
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

			int order = BountyOrderOf(p, m.id);
			if (order != 0)
			{
				return BountySubmitted(session, order);
			}
			if (m.type == Mission.MissionType_Cycle && m is CycleMission)
			{
				return CycleSubmitted(session, (CycleMission)m);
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
				GainExp(session, exp, TRACE_MISSION_SUBMIT);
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

		// The bounty board (the cycle-refresh missions): a few CycleMission rows of the bounty type, each with a reward
		// level drawn by the rows' rates, offered until the board is drawn again.
		const int CONFIG_BOUNTY_REDRAW_MINS = XYStaticConfigs.CYCLEREFRESHMISS_REFRESH_MINS;
		const int CONFIG_BOUNTY_REFRESH_GOLD = XYStaticConfigs.CYCLEREFRESHMISS_REFRESH_GOLD;
		const int CONFIG_BOUNTY_SHOWN = XYStaticConfigs.CYCLEREFRESHMISS_UI_SHOW_MAX;
		/// <summary>The TraceType row of what the bounty board takes and gives.</summary>
		const int TRACE_BOUNTY = 503;
		static readonly Random s_BountyDraw = new Random();

		/// <summary>openCycleRefresh(): the role's bounty board, drawn anew when its time is up.</summary>
		GeneralResponse MissionOpenCycleRefresh(Session session, List<object> args)
		{
			PlayerState p = session.player;
			MissionNewDay(p);
			if (BountyType() == null)
			{
				return Error("悬赏任务未开放");
			}
			if (p.bountyOrders.Count == 0 || DateTime.Now >= p.bountyRedrawAt)
			{
				DrawBounty(p);
			}
			return BountyBoard(p);
		}

		/// <summary>cycleRefresh(): the orders not in hand are drawn again, for gold.</summary>
		GeneralResponse MissionCycleRefresh(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int gold = ConfigInt(CONFIG_BOUNTY_REFRESH_GOLD, 0);
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			bool free = false;
			foreach (KeyValuePair<int, int[]> order in p.bountyOrders)
			{
				if (!p.missions.ContainsKey(order.Value[0])) free = true;
			}
			if (!free)
			{
				return Error("所有任务正在进行中，无法进行刷新");
			}
			p.gold -= gold;
			session.notifies.Add(Wealth(p, TRACE_BOUNTY));
			DrawBounty(p);
			return BountyBoard(p);
		}

		/// <summary>rewardCycleRefresh(): the reward of the bounty type's fall, once all its orders of the day are done.</summary>
		GeneralResponse MissionRewardCycleRefresh(Session session, List<object> args)
		{
			PlayerState p = session.player;
			CycleMissionType type = BountyType();
			if (type == null || p.bountyOverCount < type.maxCount)
			{
				return Error("需完全所有的任务才能领取");
			}
			if (p.bountyRewarded)
			{
				return Error("奖励已领取");
			}
			FallItem fall = _tables.Row<FallItem>(type.fallItemId);
			GeneralResponse full = fall == null ? null : GiveItems(session, fall.itemId, fall.itemCount, TRACE_BOUNTY);
			if (full != null)
			{
				return full;
			}
			p.bountyRewarded = true;
			return new SuccessResponse();
		}

		/// <summary>autoFinish(missionId): an accepted order is done at once for its mission's gold.</summary>
		GeneralResponse MissionAutoFinish(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Mission m = _tables.Row<Mission>(Convert.ToInt32(args[0]));
			if (m == null || !p.missions.ContainsKey(m.id) || BountyOrderOf(p, m.id) == 0)
			{
				return Error("任务未接受");
			}
			if (p.gold < m.autoSubmitGold)
			{
				return Error("元宝不足");
			}
			p.gold -= m.autoSubmitGold;
			session.notifies.Add(Wealth(p, TRACE_BOUNTY));
			p.missions[m.id] = PlayerMissionDto.PlayerMissionStatus_Submitable;
			return SubmitMission(session, m.id);
		}

		CycleMissionType BountyType()
		{
			foreach (CycleMissionType type in _tables.Rows<CycleMissionType>())
			{
				if (type.cycleMissionTypeId == CycleMissionType.CycleMissionTypeEnum_CYCLE_REFRESH) return type;
			}
			return null;
		}

		/// <summary>The board's order of that mission while it is not done; 0 when none.</summary>
		static int BountyOrderOf(PlayerState p, int missionId)
		{
			foreach (KeyValuePair<int, int[]> order in p.bountyOrders)
			{
				if (order.Value[0] == missionId && !p.bountyDone.Contains(order.Key)) return order.Key;
			}
			return 0;
		}

		/// <summary>Orders in hand stay; the other places get bounty missions the role's grade allows and not on the
		/// board, each with a reward level drawn by rate.</summary>
		void DrawBounty(PlayerState p)
		{
			List<int> keep = new List<int>();
			foreach (KeyValuePair<int, int[]> order in p.bountyOrders)
			{
				if (p.missions.ContainsKey(order.Value[0])) keep.Add(order.Key);
			}
			foreach (int order in new List<int>(p.bountyOrders.Keys))
			{
				if (!keep.Contains(order))
				{
					p.bountyOrders.Remove(order);
					p.bountyDone.Remove(order);
				}
			}
			List<CycleMission> free = new List<CycleMission>();
			foreach (Mission m in _tables.Rows<Mission>())
			{
				CycleMission c = m as CycleMission;
				if (c == null || c.cycleMissionTypeId != CycleMissionType.CycleMissionTypeEnum_CYCLE_REFRESH || p.missions.ContainsKey(c.id)) continue;
				if (!GradeAllows(p, c)) continue;
				free.Add(c);
			}
			for (int order = 1; order <= ConfigInt(CONFIG_BOUNTY_SHOWN, 3) && free.Count > 0; order++)
			{
				if (p.bountyOrders.ContainsKey(order)) continue;
				CycleMission m = free[s_BountyDraw.Next(free.Count)];
				free.Remove(m);
				p.bountyOrders[order] = new int[] { m.id, DrawRewardLevel(m.id) };
			}
			p.bountyRedrawAt = DateTime.Now.AddMinutes(ConfigInt(CONFIG_BOUNTY_REDRAW_MINS, 60));
		}

		bool GradeAllows(PlayerState p, Mission m)
		{
			if (m.acceptConditions == null || m.acceptConditions.acceptConditionArray == null) return true;
			foreach (AcceptCondition c in m.acceptConditions.acceptConditionArray)
			{
				AcceptCondition_1 grade = c as AcceptCondition_1;
				if (grade != null && p.grade < grade.minGrade) return false;
			}
			return true;
		}

		int DrawRewardLevel(int missionId)
		{
			List<CycleRefreshRewardLevel> levels = _tables.Rows<CycleRefreshRewardLevel>().FindAll(l => l.missionId == missionId);
			int total = 0;
			foreach (CycleRefreshRewardLevel l in levels) total += l.rate;
			int roll = total > 0 ? s_BountyDraw.Next(total) : 0;
			foreach (CycleRefreshRewardLevel l in levels)
			{
				if (roll < l.rate) return l.id;
				roll -= l.rate;
			}
			return levels.Count > 0 ? levels[0].id : 0;
		}

		CycleRefreshMissonDto BountyBoard(PlayerState p)
		{
			CycleRefreshMissonDto board = new CycleRefreshMissonDto();
			board.missions = new List<PlayerCycleRefreshMissonDto>();
			foreach (KeyValuePair<int, int[]> order in p.bountyOrders)
			{
				Mission m = _tables.Row<Mission>(order.Value[0]);
				int status = p.bountyDone.Contains(order.Key) ? PlayerMissionDto.PlayerMissionStatus_Over
					: p.missions.ContainsKey(m.id) ? p.missions[m.id] : PlayerMissionDto.PlayerMissionStatus_Acceptable;
				PlayerMissionDto state = MissionDto(m, status);
				PlayerCycleRefreshMissonDto dto = new PlayerCycleRefreshMissonDto();
				dto.missionId = m.id;
				dto.status = status;
				dto.completions = state.completions;
				dto.rewardLevel = order.Value[1];
				dto.orderId = order.Key;
				board.missions.Add(dto);
			}
			board.remainRefreshTimes = Math.Max((long)(p.bountyRedrawAt - DateTime.Now).TotalMilliseconds, 0);
			board.overCount = p.bountyOverCount;
			board.rewarded = p.bountyRewarded;
			return board;
		}

		/// <summary>A bounty order submitted: done on the board, counted, and paid by its reward level (exp and silver by
		/// the role's grade, and the level's items).</summary>
		GeneralResponse BountySubmitted(Session session, int order)
		{
			PlayerState p = session.player;
			p.bountyDone.Add(order);
			p.bountyOverCount++;
			CycleRefreshRewardLevel level = _tables.Row<CycleRefreshRewardLevel>(p.bountyOrders[order][1]);
			SubmitRewards rewards = new SubmitRewards();
			rewards.rewardArray = new List<ItemDto>();
			if (level != null)
			{
				int exp = p.grade * level.expFactor1 + level.expFactor2;
				int silver = p.grade * level.sliverFactor1 + level.sliverFactor2;
				ItemConfig items = _tables.Row<ItemConfig>(level.itemConfigId);
				GeneralResponse full = items == null ? null : GiveItems(session, items.itemId, items.itemCount, TRACE_BOUNTY);
				if (full != null)
				{
					return full;
				}
				for (int i = 0; items != null && i < items.itemId.Count; i++)
				{
					rewards.rewardArray.Add(new ItemDto { itemId = items.itemId[i], itemCount = items.itemCount[i] });
				}
				if (silver > 0)
				{
					p.silver += silver;
					session.notifies.Add(Wealth(p, TRACE_BOUNTY));
					rewards.rewardArray.Add(new ItemDto { itemId = ITEM_SILVER, itemCount = silver });
				}
				if (exp > 0)
				{
					GainExp(session, exp, TRACE_BOUNTY);
					rewards.rewardArray.Add(new ItemDto { itemId = ITEM_EXP, itemCount = exp });
				}
			}
			rewards.maleRewardArray = rewards.rewardArray;
			return rewards;
		}

		// Cycle missions (type 3): the npc of a cycle type hands out its missions one at a time, up to the type's count a
		// day; every submit is told by the progress notify, and each full ring pays the type's extra fall.
		const int TRACE_CYCLE = 504;

		/// <summary>On a new day the day's cycle counts and the bounty board's count and reward start again.</summary>
		static void MissionNewDay(PlayerState p)
		{
			if (p.missionDay == DateTime.Today)
			{
				return;
			}
			p.missionDay = DateTime.Today;
			p.cycleDone.Clear();
			p.bountyOverCount = 0;
			p.bountyRewarded = false;
		}

		static int CycleDone(PlayerState p, int typeId)
		{
			int done;
			p.cycleDone.TryGetValue(typeId, out done);
			return done;
		}

		CycleMission CycleHeld(PlayerState p, int typeId)
		{
			foreach (int id in p.missions.Keys)
			{
				CycleMission c = _tables.Row<Mission>(id) as CycleMission;
				if (c != null && c.type == Mission.MissionType_Cycle && c.cycleMissionTypeId == typeId) return c;
			}
			return null;
		}

		/// <summary>What a cycle-mission npc offers when talked to: the role's mission of its type when this npc takes it
		/// in, else, with none in hand and the day's count not reached, the next mission of its ring.</summary>
		void CycleMissionTalk(PlayerState p, com.obrevel.xy.modules.scene.data.Npc npc, com.obrevel.xy.modules.scene.dto.NpcTalkDto talk)
		{
			com.obrevel.xy.modules.scene.data.NpcCycleMission giver = npc as com.obrevel.xy.modules.scene.data.NpcCycleMission;
			if (giver == null)
			{
				return;
			}
			MissionNewDay(p);
			CycleMission held = CycleHeld(p, giver.cycleMissionTypeId);
			if (held != null)
			{
				if (held.submitNpcId == npc.id) talk.acceptedmissions.Add(MissionDto(held, p.missions[held.id]));
				return;
			}
			List<Mission> ring = _tables.Rows<Mission>().FindAll(m => m is CycleMission && m.type == Mission.MissionType_Cycle
				&& ((CycleMission)m).cycleMissionTypeId == giver.cycleMissionTypeId && m.acceptNpcId == npc.id);
			if (ring.Count == 0)
			{
				return;
			}
			Mission next = ring[CycleDone(p, giver.cycleMissionTypeId) % ring.Count];
			if (MissionAcceptable(p, next) == null)
			{
				talk.acceptables.Add(MissionDto(next, PlayerMissionDto.PlayerMissionStatus_Acceptable));
			}
		}

		/// <summary>The progress of each cycle type the role has done: the place in the current ring (one behind what the
		/// client shows) and the day's submits.</summary>
		CycleMissionProgressNotify CycleProgress(PlayerState p)
		{
			CycleMissionProgressNotify notify = new CycleMissionProgressNotify();
			notify.cycleMissionType = new List<CycleMissionTypeNotify>();
			foreach (KeyValuePair<int, int> done in p.cycleDone)
			{
				CycleMissionType type = _tables.Row<CycleMissionType>(done.Key);
				CycleMissionTypeNotify one = new CycleMissionTypeNotify();
				one.cycleMissionTypeId = done.Key;
				one.progressCount = type != null && type.extraRewardCount > 0 ? done.Value % type.extraRewardCount : done.Value;
				one.submitCount = done.Value;
				notify.cycleMissionType.Add(one);
			}
			return notify;
		}

		/// <summary>A cycle mission submitted: silver and exp by the role's grade and its place in the ring (as the
		/// client's mission list shows them), the type's fall at the end of a ring, and the progress notify.</summary>
		GeneralResponse CycleSubmitted(Session session, CycleMission m)
		{
			PlayerState p = session.player;
			CycleMissionType type = _tables.Row<CycleMissionType>(m.cycleMissionTypeId);
			SubmitRewards rewards = new SubmitRewards();
			rewards.rewardArray = new List<ItemDto>();
			rewards.maleRewardArray = rewards.rewardArray;
			int done = CycleDone(p, m.cycleMissionTypeId);
			p.cycleDone[m.cycleMissionTypeId] = done + 1;
			if (type == null)
			{
				return rewards;
			}
			int place = type.extraRewardCount > 0 ? done % type.extraRewardCount + 1 : done + 1;
			int silver = p.grade * p.grade * (place + type.silverFactor2) * type.silverFactor1 / 10000;
			long exp = (long)p.grade * p.grade * (place + type.expFactor2) * type.expFactor1 / 10000;
			if (place == type.extraRewardCount)
			{
				FallItem fall = _tables.Row<FallItem>(type.fallItemId);
				GeneralResponse full = fall == null ? null : GiveItems(session, fall.itemId, fall.itemCount, TRACE_CYCLE);
				if (full != null)
				{
					p.cycleDone[m.cycleMissionTypeId] = done;
					return full;
				}
				for (int i = 0; fall != null && i < fall.itemId.Count; i++)
				{
					rewards.rewardArray.Add(new ItemDto { itemId = fall.itemId[i], itemCount = fall.itemCount[i] });
				}
			}
			if (silver > 0)
			{
				p.silver += silver;
				session.notifies.Add(Wealth(p, TRACE_CYCLE));
				rewards.rewardArray.Add(new ItemDto { itemId = ITEM_SILVER, itemCount = silver });
			}
			if (exp > 0)
			{
				GainExp(session, exp, TRACE_CYCLE);
				rewards.rewardArray.Add(new ItemDto { itemId = ITEM_EXP, itemCount = (int)exp });
			}
			session.notifies.Add(CycleProgress(p));
			return rewards;
		}
	}
}
