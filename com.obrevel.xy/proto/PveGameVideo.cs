using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.model.PveGameVideo.
	/// The base-class fields travel in parentPveGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class PveGameVideo
	{
		[ProtoMember(1)]
		public GameVideo parentPveGameVideo;
		[ProtoMember(2)]
		public int npcMonsterId;
	}
}
