using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto.
	/// The base-class fields travel in parentGemAutoMixResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GemAutoMixResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGemAutoMixResultDto;
		[ProtoMember(2)]
		public List<ItemDto> items = new List<ItemDto>();
		[ProtoMember(3)]
		public int successTimes;
		[ProtoMember(4)]
		public int failTimes;
		[ProtoMember(5)]
		public int silverConsume;
		[ProtoMember(6)]
		public string errorMsg;
	}
}
