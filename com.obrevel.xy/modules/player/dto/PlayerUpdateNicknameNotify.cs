
/*
 * Reports a player's new nickname by player id.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerUpdateNicknameNotify
	{
		public string playerId;

		public string newNickname;
	}
}
