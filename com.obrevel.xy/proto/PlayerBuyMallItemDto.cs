using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto.
	/// The base-class fields travel in parentPlayerBuyMallItemDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerBuyMallItemDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerBuyMallItemDto;
		[ProtoMember(2)]
		public int mallItemId;
		[ProtoMember(3)]
		public int mallItemCount;
		[ProtoMember(4)]
		public int serverResidue;
		[ProtoMember(5)]
		public long residueSaleSeconds;
	}
}
