using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleForecast.
	/// The base-class fields travel in parentGuildBattleForecast, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildBattleForecast
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildBattleForecast;
		[ProtoMember(2)]
		public int remainTime;
		[ProtoMember(3)]
		public int sceneId;
	}
}
