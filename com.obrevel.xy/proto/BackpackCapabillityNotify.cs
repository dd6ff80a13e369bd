using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.BackpackCapabillityNotify.
	/// </summary>
	[ProtoContract]
	public class BackpackCapabillityNotify
	{
		[ProtoMember(1)]
		public int oldCapability;
		[ProtoMember(2)]
		public int newCapability;
	}
}
