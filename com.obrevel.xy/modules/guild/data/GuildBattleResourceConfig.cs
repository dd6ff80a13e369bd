/*
 * Config row for a resource: name, max, interval, slot and profit, plus contribution and exp
 * values and separate defense contribution and exp.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{
	public class GuildBattleResourceConfig
	{
		public int id;
		
		public String name;
		
		public int max;
		
		public int interval;
		
		public int slot;
		
		public int profit;
		
		public int contribution; 
		
		public int exp;

		public int defenseContribution;

		public int defenseExp;
	}
}
