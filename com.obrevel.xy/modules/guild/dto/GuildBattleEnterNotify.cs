/*
 * Notification holding one remainTime integer, the same shape as GuildBattleBeginNotify.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBattleEnterNotify
	{
		public int remainTime;
	}
}
