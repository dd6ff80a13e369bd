/*
 * Notification carrying one SimpleGuildDto with a guild's id, name and grade.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class AddAllianceNotify
	{
		public SimpleGuildDto guild;
	}
}
