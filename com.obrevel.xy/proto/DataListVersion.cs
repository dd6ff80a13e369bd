/*
 * Protobuf-net contract for a version entry: an int id plus type, ver and service strings.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.DataListVersion.
	/// </summary>
	[ProtoContract]
	public class DataListVersion
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string type;
		[ProtoMember(3)]
		public string ver;
		[ProtoMember(4)]
		public string service;
	}
}
