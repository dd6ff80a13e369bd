/*
 * Config row for an activity logic type, with display texts, a prefab path and a show flag. The
 * constants list the logic codes 0 through 14.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.receive.data
{
	public class ActivityLogicType
	{
		/// <summary>
		/// These codes match ActivityDto's ActivityLogicEnum_ constants one for one, so a logicId
		/// there can be compared against either set.
		/// </summary>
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

		//活动逻辑 1:首次充值 2:单笔充值 3:累计充值 4:每日消费返KB 5:玩家等级排行 6:登录送礼 7:副本送礼 8:装备副本送礼（怡山姥姥） 9:玩家在线送礼 10:世界boss击杀奖励 11:累计消费
		public int id;

		public string name;

		public string subject;

		public string summary;

		public string lable;

		public string prefabPath;

		public bool show;
	}
}
