using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto.
	/// The base-class fields travel in parentGuildHolyTreeDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildHolyTreeDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildHolyTreeDto;
		[ProtoMember(2)]
		public string guildId;
		[ProtoMember(3)]
		public string playerId;
		[ProtoMember(4)]
		public int treeGrade;
		[ProtoMember(5)]
		public int currMaturity;
		[ProtoMember(6)]
		public int fruitCount;
		[ProtoMember(7)]
		public int waterCount;
		[ProtoMember(8)]
		public int playerMaturity;
	}
}
