using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildPlayerDto.
	/// The base-class fields travel in parentGuildPlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildPlayerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildPlayerDto;
		[ProtoMember(2)]
		public string playerId;
		[ProtoMember(3)]
		public int grade;
		[ProtoMember(4)]
		public int position;
		[ProtoMember(5)]
		public int dayContribution;
		[ProtoMember(6)]
		public int weekContribution;
		[ProtoMember(7)]
		public long lastLoginTime;
		[ProtoMember(8)]
		public string nickName;
		[ProtoMember(9)]
		public long contributionTotal;
		[ProtoMember(10)]
		public bool hasOnline;
		[ProtoMember(11)]
		public int gender;
	}
}
