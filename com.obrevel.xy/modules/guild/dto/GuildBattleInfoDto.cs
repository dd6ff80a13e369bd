/*
 * A GeneralResponse with a guild's id and name and its totalRes and totalMoney integers.
 */
using System;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBattleInfoDto:GeneralResponse
	{
		public String guildId;
		public String guildName;
		public int totalRes;
		public int totalMoney;

	}
}
