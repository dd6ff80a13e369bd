/*
 * Field-less notification whose type alone is the message, like GuildBattleCleanNotify.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBattleEndNotify
	{
		public GuildBattleEndNotify() {
		
		}
	}
}
