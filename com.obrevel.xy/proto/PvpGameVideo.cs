using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.model.PvpGameVideo.
	/// The base-class fields travel in parentPvpGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class PvpGameVideo
	{
		[ProtoMember(1)]
		public GameVideo parentPvpGameVideo;
	}
}
