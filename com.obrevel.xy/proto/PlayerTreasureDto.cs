using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto.
	/// </summary>
	[ProtoContract]
	public class PlayerTreasureDto
	{
		[ProtoMember(1)]
		public string packItemUniqueId;
		[ProtoMember(2)]
		public int treasureId;
	}
}
