using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo.
	/// The base-class fields travel in parentPvpInviteGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class PvpInviteGameVideo
	{
		[ProtoMember(1)]
		public PvpGameVideo parentPvpInviteGameVideo;
	}
}
