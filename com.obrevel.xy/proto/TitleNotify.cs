using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.TitleNotify.
	/// </summary>
	[ProtoContract]
	public class TitleNotify
	{
		[ProtoMember(1)]
		public int otType;
		[ProtoMember(2)]
		public int titleId;
		[ProtoMember(3)]
		public string playerId;
	}
}
