/*
 * Links a cumulative check-in row to an ItemConfig reward id and its display text.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class CheckInAccumulate
	{
		public int id;
		public int itemConfigId;
		public String rewardDesc;
	}
}
