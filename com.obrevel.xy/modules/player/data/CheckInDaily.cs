/*
 * Daily check-in row with separate ItemConfig ids and reward texts for the normal, VIP and share
 * rewards.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class CheckInDaily
	{
		public int id;
		public String vipRewardDesc;
		public int itemConfigId;
		public String rewardDesc;
		public int vipItemConfigId;
		public int shareItemConfigId;
		public String shareRewardDesc;
	}
}
