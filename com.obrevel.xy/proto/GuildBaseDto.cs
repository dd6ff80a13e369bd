using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBaseDto.
	/// The base-class fields travel in parentGuildBaseDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildBaseDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildBaseDto;
		[ProtoMember(2)]
		public string guildId;
		[ProtoMember(3)]
		public string guildName;
		[ProtoMember(4)]
		public int grade;
		[ProtoMember(5)]
		public int rank;
		[ProtoMember(6)]
		public string bossId;
		[ProtoMember(7)]
		public string bossNickName;
		[ProtoMember(8)]
		public int capacity;
		[ProtoMember(9)]
		public int assets;
		[ProtoMember(10)]
		public string notice;
		[ProtoMember(11)]
		public int guildSceneId;
	}
}
