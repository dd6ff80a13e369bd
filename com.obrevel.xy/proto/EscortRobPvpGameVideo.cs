using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo.
	/// The base-class fields travel in parentEscortRobPvpGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class EscortRobPvpGameVideo
	{
		[ProtoMember(1)]
		public PvpGameVideo parentEscortRobPvpGameVideo;
	}
}
