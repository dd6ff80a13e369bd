/*
 * Notification pairing a guildId with the tree's newGrade value.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildHolyTreeUpGradeNotify
	{
		public String guildId;
		public int newGrade;
	}
}
