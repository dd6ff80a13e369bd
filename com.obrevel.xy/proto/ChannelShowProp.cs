using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ChannelShowProp.
	/// </summary>
	[ProtoContract]
	public class ChannelShowProp
	{
		[ProtoMember(1)]
		public int propId;
		[ProtoMember(2)]
		public ChannelTalk ct;
	}
}
