using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify.
	/// </summary>
	[ProtoContract]
	public class GuildHolyTreeUpGradeNotify
	{
		[ProtoMember(1)]
		public string guildId;
		[ProtoMember(2)]
		public int newGrade;
	}
}
