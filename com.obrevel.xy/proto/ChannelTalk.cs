/*
 * Carries one chat line: sayer and listener ids and names, the message and channel type, and for
 * each side a VIP id and GM and guide flags.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ChannelTalk.
	/// </summary>
	[ProtoContract]
	public class ChannelTalk
	{
		[ProtoMember(1)]
		public string sayerId;
		[ProtoMember(2)]
		public string sayerName;
		[ProtoMember(3)]
		public string message;
		[ProtoMember(4)]
		public int channelType;
		/// <summary>
		/// If a string field such as listenerId is absent from the wire, protobuf-net leaves it
		/// null.
		/// </summary>
		[ProtoMember(5)]
		public string listenerId;
		[ProtoMember(6)]
		public string listenerName;
		[ProtoMember(7)]
		public int sayerVipId;
		[ProtoMember(8)]
		public int listenerVipId;
		[ProtoMember(9)]
		public bool sayerGm;
		[ProtoMember(10)]
		public bool listenerGm;
		[ProtoMember(11)]
		public bool sayerGuide;
		[ProtoMember(12)]
		public bool listenerGuide;
	}
}
