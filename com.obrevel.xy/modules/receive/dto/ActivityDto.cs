/*
 * Describes one activity: its identity and texts, the logic code, separate activity and
 * reward-claim time windows, a completion flag, reward rows and player rankings. logicId takes one
 * of the ActivityLogicEnum_ values, which repeat those in ActivityLogicType.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.receive.data;

namespace com.obrevel.xy.modules.receive.dto
{
	public class ActivityDto : cn.gecko.broadcast.GeneralResponse
	{
		public const int ActivityLogicEnum_NONE = 0;

		public const int ActivityLogicEnum_FIRST_PAY = 1;

		public const int ActivityLogicEnum_SINGLE_PAY = 2;

		public const int ActivityLogicEnum_MULTI_PAY = 3;

		public const int ActivityLogicEnum_DAILY_COMSUME = 4;

		public const int ActivityLogicEnum_PLAYER_GRADE_RANK = 5;

		public const int ActivityLogicEnum_LOGIN_GAME = 6;

		public const int ActivityLogicEnum_PVE_GAME = 7;

		public const int ActivityLogicEnum_PVE_GAME_BY_WEATHER = 8;

		public const int ActivityLogicEnum_PLAYER_ONLINE = 9;

		public const int ActivityLogicEnum_REFRESH_BOSS = 10;

		public const int ActivityLogicEnum_MULIT_COMSUME = 11;

		public const int ActivityLogicEnum_DONATE_FLOWER = 12;

		public const int ActivityLogicEnum_RANDOM_REFRESH_BOSS = 13;

		public const int ActivityLogicEnum_CROSS_REWARD = 14;

		//活动ID号
		public int id;

		//活动名
		public string subject;

		//活动类型
		public int type;

		//活动概述
		public string summary;

		//活动描述
		public string descs;

		//活动逻辑 1首次充值 2单笔充值 3累计充值 4每日返KB
		public int logicId;

		//活动起始时间
		public long activityBeginTime;

		//活动结束时间
		public long activityEndTime;

		//领取奖励起始时间
		public long rewardBeginTime;

		//领取奖励结束时间
		public long rewardEndTime;

		//备注
		public string remarks;

		public bool hasCompleted;

		/// <summary>
		/// Each ActivityRewardItemDto carries its own rank, item lists and receive state; this list
		/// is null unless it is assigned.
		/// </summary>
		public System.Collections.Generic.List<com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto> rewardItemDto;

		/// <summary>
		/// Each rank entry pairs a position with a ShortXYPlayerDto summary.
		/// </summary>
		public System.Collections.Generic.List<com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto> activityPlayerRanks;
	}
}
