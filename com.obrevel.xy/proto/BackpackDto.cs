using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.BackpackDto.
	/// The base-class fields travel in parentBackpackDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class BackpackDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentBackpackDto;
		[ProtoMember(2)]
		public List<PackItemDto> dtos = new List<PackItemDto>();
		[ProtoMember(3)]
		public int capability;
		[ProtoMember(4)]
		public int maxCapability;
	}
}
