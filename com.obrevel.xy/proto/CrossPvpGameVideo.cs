using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo.
	/// The base-class fields travel in parentCrossPvpGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class CrossPvpGameVideo
	{
		[ProtoMember(1)]
		public PvpGameVideo parentCrossPvpGameVideo;
	}
}
