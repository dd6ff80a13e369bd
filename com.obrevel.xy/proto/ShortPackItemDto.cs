using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.ShortPackItemDto.
	/// </summary>
	[ProtoContract]
	public class ShortPackItemDto
	{
		[ProtoMember(1)]
		public int itemIndex;
		[ProtoMember(2)]
		public int count;
	}
}
