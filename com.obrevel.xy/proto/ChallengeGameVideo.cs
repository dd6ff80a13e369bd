using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.model.ChallengeGameVideo.
	/// The base-class fields travel in parentChallengeGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeGameVideo
	{
		[ProtoMember(1)]
		public PvpGameVideo parentChallengeGameVideo;
	}
}
