using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.PlayerInfoNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerInfoNotify
	{
		[ProtoMember(1)]
		public long playerId;
		[ProtoMember(2)]
		public string nickName;
	}
}
