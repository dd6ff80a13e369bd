/*
 * Config row with an asset cost, capacity, and attach effect and channel message strings.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{
	public class GuildUpGrade
	{
		public int id;
		public int consumeGuildAssets;
		public int capacity;
		public string attachEffect;
		public string channelMsg;
	}
}
