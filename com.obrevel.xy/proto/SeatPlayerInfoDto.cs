using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto.
	/// The base-class fields travel in parentSeatPlayerInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class SeatPlayerInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentSeatPlayerInfoDto;
		[ProtoMember(2)]
		public string playerId;
		[ProtoMember(3)]
		public string guildId;
		[ProtoMember(4)]
		public List<string> allianceGuildIds = new List<string>();
	}
}
