using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.broadcast.ChannelMessage.
	/// </summary>
	[ProtoContract]
	public class ChannelMessage
	{
		[ProtoMember(1)]
		public string message;
		[ProtoMember(2)]
		public int channelType;
	}
}
