using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.demo.dto.DemoGameVideo.
	/// The base-class fields travel in parentDemoGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class DemoGameVideo
	{
		[ProtoMember(1)]
		public GameVideo parentDemoGameVideo;
	}
}
