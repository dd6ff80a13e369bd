using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo.
	/// The base-class fields travel in parentGuildBattlePvpGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildBattlePvpGameVideo
	{
		[ProtoMember(1)]
		public PvpGameVideo parentGuildBattlePvpGameVideo;
	}
}
