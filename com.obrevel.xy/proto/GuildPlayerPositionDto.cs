using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto.
	/// The base-class fields travel in parentGuildPlayerPositionDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildPlayerPositionDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildPlayerPositionDto;
		[ProtoMember(2)]
		public string playerId;
		[ProtoMember(3)]
		public int position;
	}
}
