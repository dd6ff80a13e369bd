/*
 * Special check-in row with a normal and a VIP ItemConfig reward id, each with its text.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class CheckInSpecial
	{
		public int id;
		public int itemConfigId;
		public String rewardDesc;
		public int vipItemConfigId;
		public String vipRewardDesc;
	}
}
