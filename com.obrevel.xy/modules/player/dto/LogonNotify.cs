
/*
 * Carries one flag, challengeRankReward, for a logon notice.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class LogonNotify
	{
		public bool challengeRankReward;
	}
}
