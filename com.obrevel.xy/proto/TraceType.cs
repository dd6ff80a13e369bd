/*
 * Protobuf contract for a trace type, with five fields under tags 1 to 5.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.commons.data.TraceType.
	/// </summary>
	[ProtoContract]
	public class TraceType
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string code;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int opt;
		[ProtoMember(5)]
		public bool tip;
	}
}
