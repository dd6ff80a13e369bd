using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildListDto.
	/// The base-class fields travel in parentGuildListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildListDto;
		[ProtoMember(2)]
		public List<GuildDto> list = new List<GuildDto>();
		[ProtoMember(3)]
		public int pageCount;
		[ProtoMember(4)]
		public int total;
		[ProtoMember(5)]
		public int pageSize;
		[ProtoMember(6)]
		public int pageIndex;
		[ProtoMember(7)]
		public int offset;
	}
}
