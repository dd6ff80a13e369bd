/*
 * Protobuf-net contract for a buff definition with eleven tagged fields; renumbering a tag changes
 * how data that is already encoded is read.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.buff.data.Buffer.
	/// </summary>
	[ProtoContract]
	public class Buffer
	{
		/// <summary>
		/// The tag numbers, not the order of the fields, decide the wire layout.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public int skillAiType;
		[ProtoMember(6)]
		public string icon;
		[ProtoMember(7)]
		public int mutexType;
		[ProtoMember(8)]
		public string effect;
		[ProtoMember(9)]
		public string mount;
		[ProtoMember(10)]
		public bool hide;
		[ProtoMember(11)]
		public bool clear;
	}
}
