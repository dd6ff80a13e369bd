using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerUpdateNicknameNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerUpdateNicknameNotify
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public string newNickname;
	}
}
