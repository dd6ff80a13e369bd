using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerLogoutNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerLogoutNotify
	{
		[ProtoMember(1)]
		public string logoutPlayerId;
	}
}
