using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.EquipmentExtraDto.
	/// The base-class fields travel in parentEquipmentExtraDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class EquipmentExtraDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentEquipmentExtraDto;
		[ProtoMember(2)]
		public List<ExtraPropertyDto> extraPropertyList = new List<ExtraPropertyDto>();
		[ProtoMember(3)]
		public List<EmbedGemProertyDto> embedGemList = new List<EmbedGemProertyDto>();
		[ProtoMember(4)]
		public int starId;
		[ProtoMember(5)]
		public int highStar;
		[ProtoMember(6)]
		public int lowStar;
		[ProtoMember(7)]
		public int holeCount;
		[ProtoMember(8)]
		public int refineCount;
		[ProtoMember(9)]
		public int nimbus;
	}
}
