/*
 * Config row with consume and treeMaturity values, paired player and pet exp factors, and a
 * contribution amount.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{
	public class GuildHolyTreeGrowth
	{
		public int id;
		public int consume;
		public int treeMaturity;
		public int playerExpFactor1;
		public int playerExpFactor2;
		public int petExpFactor1;
		public int petExpFactor2;
		public int contribution;
	}
}
