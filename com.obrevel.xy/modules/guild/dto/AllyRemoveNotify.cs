/*
 * Notification carrying only the string guildId it refers to.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class AllyRemoveNotify
	{
		public String guildId;
	}
}
