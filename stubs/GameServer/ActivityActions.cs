// Stand-in for the game server's handlers of ActivityService (the operating activities; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;

namespace GameServer
{
	public partial class Actions
	{
		const int TRACE_ACTIVITY = 2303;

		void RegisterActivity()
		{
			_handlers["/activity/enter"] = ActivityEnter;
			_handlers["/activity/reward"] = ActivityReward;
		}

		/// <summary>enter(): the activities the operator runs (StaticData/ActivityDto.json), each reward's state for the role.</summary>
		GeneralResponse ActivityEnter(Session session, List<object> args)
		{
			ActivityListDto dto = new ActivityListDto();
			dto.activities = new List<ActivityDto>();
			foreach (ActivityDto row in _tables.Rows<ActivityDto>())
			{
				ActivityDto a = Copy(row);
				a.rewardItemDto = new List<ActivityRewardItemDto>();
				foreach (ActivityRewardItemDto r in row.rewardItemDto ?? new List<ActivityRewardItemDto>())
				{
					ActivityRewardItemDto item = Copy(r);
					item.receiveState = ActivityRewardState(session.player, a, r);
					a.rewardItemDto.Add(item);
				}
				a.hasCompleted = ActivityRewardState(session.player, a) == ActivityRewardItemDto.ActivityRewardStateEnum_RECEIVED;
				dto.activities.Add(a);
			}
			return dto;
		}

		static T Copy<T>(T row)
		{
			System.Text.Json.JsonSerializerOptions o = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };
			return System.Text.Json.JsonSerializer.Deserialize<T>(System.Text.Json.JsonSerializer.Serialize(row, o), o);
		}

		/// <summary>Taken once; a login activity may be taken by a role that logged in while it runs; a pay activity only
		/// by one that paid (billing here answers not paid); a charm activity's reward (one a rank) once it has ended, by
		/// the role standing at that rank of the charm ranking.</summary>
		int ActivityRewardState(PlayerState p, ActivityDto a, ActivityRewardItemDto reward = null)
		{
			bool ranked = a.logicId == ActivityDto.ActivityLogicEnum_DONATE_FLOWER;
			if (p.activityRewardsTaken.Contains(a.id))
			{
				return !ranked || reward == null || reward.rank == CharmRanking().IndexOf(p) + 1 ? ActivityRewardItemDto.ActivityRewardStateEnum_RECEIVED : ActivityRewardItemDto.ActivityRewardStateEnum_NULL;
			}
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			bool running = (a.rewardBeginTime == 0 || a.rewardBeginTime <= now) && (a.rewardEndTime == 0 || now <= a.rewardEndTime);
			if (running && a.logicId == ActivityDto.ActivityLogicEnum_LOGIN_GAME) return ActivityRewardItemDto.ActivityRewardStateEnum_ABLE_RECEIVE;
			if (running && ranked && (reward == null || reward.rank == CharmRanking().IndexOf(p) + 1) && RankReward(p, a) != null) return ActivityRewardItemDto.ActivityRewardStateEnum_ABLE_RECEIVE;
			return ActivityRewardItemDto.ActivityRewardStateEnum_NULL;
		}

		/// <summary>The reward an activity gives the role: a charm activity's that of the role's rank (null when it has
		/// none), another's the first.</summary>
		ActivityRewardItemDto RankReward(PlayerState p, ActivityDto a)
		{
			if (a.rewardItemDto == null || a.rewardItemDto.Count == 0) return null;
			if (a.logicId != ActivityDto.ActivityLogicEnum_DONATE_FLOWER) return a.rewardItemDto[0];
			int rank = CharmRanking().IndexOf(p) + 1;
			return a.rewardItemDto.Find(r => rank > 0 && r.rank == rank);
		}

		/// <summary>reward(activityId): the activity's first reward, once, when it may be taken.</summary>
		GeneralResponse ActivityReward(Session session, List<object> args)
		{
			int id = Convert.ToInt32(args[0]);
			ActivityDto a = _tables.Rows<ActivityDto>().Find(r => r.id == id);
			if (a == null)
			{
				return Error("活动不存在");
			}
			int state = ActivityRewardState(session.player, a);
			if (state == ActivityRewardItemDto.ActivityRewardStateEnum_RECEIVED)
			{
				return Error("已经领取过了");
			}
			ActivityRewardItemDto reward = RankReward(session.player, a);
			if (state != ActivityRewardItemDto.ActivityRewardStateEnum_ABLE_RECEIVE || reward == null)
			{
				return Error("未达到领取条件");
			}
			GeneralResponse full = GiveItems(session, reward.itemId, reward.itemCount, TRACE_ACTIVITY);
			if (full != null)
			{
				return full;
			}
			session.player.activityRewardsTaken.Add(a.id);
			return new SuccessResponse();
		}
	}
}
