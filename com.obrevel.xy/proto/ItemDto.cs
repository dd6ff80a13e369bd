using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ItemDto.
	/// </summary>
	[ProtoContract]
	public class ItemDto
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int itemCount;
	}
}
