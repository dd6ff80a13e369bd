/*
 * Notification holding one integer remainTime value.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBattleBeginNotify
	{
		public int remainTime;
	}
}
