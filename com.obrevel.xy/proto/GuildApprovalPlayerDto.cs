using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto.
	/// The base-class fields travel in parentGuildApprovalPlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildApprovalPlayerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildApprovalPlayerDto;
		[ProtoMember(2)]
		public string playerId;
		[ProtoMember(3)]
		public string nickName;
		[ProtoMember(4)]
		public int grade;
		[ProtoMember(5)]
		public long approvalTime;
	}
}
