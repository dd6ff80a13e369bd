/*
 * Notification carrying one string guildId, the same shape as AllyRemoveNotify.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class DismissAllianceNotify
	{
		public String guildId;
	}
}
