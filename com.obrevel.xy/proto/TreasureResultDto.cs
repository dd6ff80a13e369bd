using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.treasure.dto.TreasureResultDto.
	/// The base-class fields travel in parentTreasureResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class TreasureResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentTreasureResultDto;
		[ProtoMember(2)]
		public int type;
	}
}
