using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.SimpleGuildDto.
	/// The base-class fields travel in parentSimpleGuildDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class SimpleGuildDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentSimpleGuildDto;
		[ProtoMember(2)]
		public string guildId;
		[ProtoMember(3)]
		public string guildName;
		[ProtoMember(4)]
		public int grade;
	}
}
