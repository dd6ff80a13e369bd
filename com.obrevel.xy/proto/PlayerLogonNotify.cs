using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerLogonNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerLogonNotify
	{
		[ProtoMember(1)]
		public string logonPlayerId;
	}
}
