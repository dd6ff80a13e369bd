/*
 * Config record mapping an id to a list of item config ids.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{
	public class GuildBattleRankBonus
	{
		public int id;
		public List<int> itemConfigIds;
	}
}
