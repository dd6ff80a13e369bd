using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.demo.dto.ExampleGameVideo.
	/// The base-class fields travel in parentExampleGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class ExampleGameVideo
	{
		[ProtoMember(1)]
		public GameVideo parentExampleGameVideo;
	}
}
