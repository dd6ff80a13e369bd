
/*
 * Names the player who logged on by id.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerLogonNotify
	{
		public string logonPlayerId;
	}
}
