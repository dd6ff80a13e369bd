/*
 * Links a grade reward row to an ItemConfig id and its display text.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class GradeReward
	{
		public int id;
		public int itemConfigId;
		public String rewardDesc;
	}
}
