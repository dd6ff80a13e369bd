using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.RandomShopItemDto.
	/// </summary>
	[ProtoContract]
	public class RandomShopItemDto
	{
		[ProtoMember(1)]
		public int shopItemId;
		[ProtoMember(2)]
		public int remainBuyTimes;
	}
}
