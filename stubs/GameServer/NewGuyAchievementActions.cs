// Stand-in for the game server's handlers of NewGuyAchievementService (the seven-day targets; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.activitys.data;
using com.obrevel.xy.modules.activitys.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The NewGuyAchievementCondition logic this stand-in checks: the role's grade reaches logicParams[0]
		/// (a guess: nothing in the client names the logics).</summary>
		const int ACHIEVEMENT_GRADE = 1;
		const int TRACE_NEW_GUY_ACHIEVEMENT = 2306;

		void RegisterNewGuyAchievement()
		{
			_handlers["/newGuyAchievement/myAchievement"] = (s, a) => MyAchievement(s.player);
			_handlers["/newGuyAchievement/reward"] = AchievementReward;
		}

		static bool ConditionDone(PlayerState p, NewGuyAchievementCondition c)
		{
			return c.logicId == ACHIEVEMENT_GRADE && c.logicParams.Count > 0 && p.grade >= c.logicParams[0];
		}

		/// <summary>An achievement's state: rewarded, finished (all its conditions done) or not yet, with its conditions.</summary>
		NewGuyAchievementDto Achievement(PlayerState p, NewGuyAchievement row)
		{
			NewGuyAchievementDto dto = new NewGuyAchievementDto();
			dto.achievementId = row.id;
			dto.conditions = new List<NewGuyAchievementConditionDto>();
			bool done = true;
			foreach (NewGuyAchievementCondition c in _tables.Rows<NewGuyAchievementCondition>())
			{
				if (c.achievementId != row.id) continue;
				NewGuyAchievementConditionDto cd = new NewGuyAchievementConditionDto();
				cd.conditionId = c.id;
				cd.state = ConditionDone(p, c) ? NewGuyAchievementConditionDto.NewGuyAchievementConditionStateEnum_FINISH : NewGuyAchievementConditionDto.NewGuyAchievementConditionStateEnum_NORMAL;
				done &= cd.state == NewGuyAchievementConditionDto.NewGuyAchievementConditionStateEnum_FINISH;
				dto.conditions.Add(cd);
			}
			dto.state = p.newGuyAchievementsRewarded.Contains(row.id) ? NewGuyAchievementDto.NewGuyAchievementStateEnum_REWARDED
				: done ? NewGuyAchievementDto.NewGuyAchievementStateEnum_FINISH : NewGuyAchievementDto.NewGuyAchievementStateEnum_NORMAL;
			return dto;
		}

		/// <summary>myAchievement(): the achievements and when the seven days (from the role's first entry) end.</summary>
		PlayerNewGuyAchievementDto MyAchievement(PlayerState p)
		{
			PlayerNewGuyAchievementDto dto = new PlayerNewGuyAchievementDto();
			dto.expireAt = new DateTimeOffset(p.Entered() + NEW_GUY_DAYS).ToUnixTimeMilliseconds();
			dto.achievements = new List<NewGuyAchievementDto>();
			foreach (NewGuyAchievement row in _tables.Rows<NewGuyAchievement>()) dto.achievements.Add(Achievement(p, row));
			return dto;
		}

		/// <summary>Tells the role of its finished achievements not yet rewarded (within the seven days).</summary>
		void AchievementsFinished(Session session)
		{
			PlayerState p = session.player;
			if (DateTime.UtcNow > p.Entered() + NEW_GUY_DAYS) return;
			foreach (NewGuyAchievement row in _tables.Rows<NewGuyAchievement>())
			{
				NewGuyAchievementDto a = Achievement(p, row);
				if (a.state != NewGuyAchievementDto.NewGuyAchievementStateEnum_FINISH) continue;
				session.notifies.Add(new NewGuyAchievementUpdateNotify { achievementId = row.id, state = a.state });
			}
		}

		/// <summary>reward(achievementId): the reward of a finished achievement, once, into the bag.</summary>
		GeneralResponse AchievementReward(Session session, List<object> args)
		{
			PlayerState p = session.player;
			NewGuyAchievement row = _tables.Row<NewGuyAchievement>(Convert.ToInt32(args[0]));
			if (row == null)
			{
				return Error("没有这个目标");
			}
			if (DateTime.UtcNow > p.Entered() + NEW_GUY_DAYS)
			{
				return Error("活动已过期");
			}
			int state = Achievement(p, row).state;
			if (state == NewGuyAchievementDto.NewGuyAchievementStateEnum_REWARDED)
			{
				return Error("已经领取过了");
			}
			if (state != NewGuyAchievementDto.NewGuyAchievementStateEnum_FINISH)
			{
				return Error("目标还未完成");
			}
			com.obrevel.xy.modules.player.data.ItemConfig items = _tables.Row<com.obrevel.xy.modules.player.data.ItemConfig>(row.itemConfigId);
			GeneralResponse full = items == null ? null : GiveItems(session, items.itemId, items.itemCount, TRACE_NEW_GUY_ACHIEVEMENT);
			if (full != null)
			{
				return full;
			}
			p.newGuyAchievementsRewarded.Add(row.id);
			return new SuccessResponse();
		}
	}
}
