// Stand-in for the game server's handlers of RankService (the rank rewards; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.rank.data;
using com.obrevel.xy.modules.challenge.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The ranking whose reward receive(rankId) takes: the arena's.</summary>
		const int RANK_ARENA = 1;
		const int TRACE_RANK_REWARD = 2309;

		void RegisterRank()
		{
			_handlers["/rank/receive"] = RankReceive;
		}

		/// <summary>The arena rank reward in the role's arena standing: the RankAwards row of its rank, to take once a day.</summary>
		void ArenaRankReward(ChallengeInfo info, PlayerState p)
		{
			RankAwards awards = _tables.Row<RankAwards>(p.challengeRank);
			info.rankAwardsId = awards != null ? awards.id : 0;
			info.status = awards == null ? ChallengeInfo.PlayerRankStatus_UnReceiveable
				: p.arenaRewardDay == DateTime.Today ? ChallengeInfo.PlayerRankStatus_Received : ChallengeInfo.PlayerRankStatus_Receiveable;
		}

		/// <summary>receive(rankId): the arena rank's reward (the items of its ItemConfig rows); refused without a rewarded
		/// rank, when taken today, or when the bag is full.</summary>
		GeneralResponse RankReceive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (Convert.ToInt32(args[0]) != RANK_ARENA)
			{
				return Error("排行榜不存在");
			}
			ChallengeRanking();
			ChallengeInfo info = new ChallengeInfo();
			ArenaRankReward(info, p);
			if (info.status == ChallengeInfo.PlayerRankStatus_Received)
			{
				return Error("今日奖励已领取");
			}
			if (info.status != ChallengeInfo.PlayerRankStatus_Receiveable)
			{
				return Error("没有可领取的排名奖励");
			}
			List<int> ids = new List<int>(), counts = new List<int>();
			foreach (int configId in _tables.Row<RankAwards>(info.rankAwardsId).itemConfigId)
			{
				com.obrevel.xy.modules.player.data.ItemConfig config = _tables.Row<com.obrevel.xy.modules.player.data.ItemConfig>(configId);
				if (config == null) continue;
				ids.AddRange(config.itemId);
				counts.AddRange(config.itemCount);
			}
			GeneralResponse full = GiveItems(session, ids, counts, TRACE_RANK_REWARD);
			if (full != null)
			{
				return full;
			}
			p.arenaRewardDay = DateTime.Today;
			return new SuccessResponse();
		}
	}
}
