/*
 * Config row giving a tree id with assets, maturity, and fruit and stored fruit counts.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{
	public class GuildHolyTree
	{
		public int id;
		public int assets;
		public int maturity;
		public int fruitCount;
		public int storageFruitCount;
	}
}
