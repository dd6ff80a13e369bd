/*
 * Announces a logout through the player id in logoutPlayerId.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.player.data.tip;
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerLogoutNotify
	{
		public string logoutPlayerId { get; set; }	}
}
