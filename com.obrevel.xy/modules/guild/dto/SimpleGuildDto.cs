/*
 * A GeneralResponse reduced to a guild's id, name and grade.
 */
using System;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class SimpleGuildDto:GeneralResponse
	{
		public String guildId;
		public String guildName;
		public int grade;
	}
}
