
/*
 * Names the player who logged out by id.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerLogoutNotify
	{
		public string logoutPlayerId;
	}
}
