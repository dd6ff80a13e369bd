/*
 * Same payload shape as AddAllianceNotify: one SimpleGuildDto, under a separate type.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class AllyNotify
	{
		public SimpleGuildDto guild;
	}
}
