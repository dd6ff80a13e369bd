/*
 * Wire layout of one static config entry: an id, a code, a value and a name, all scalar fields.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.commons.data.StaticConfig.
	/// </summary>
	[ProtoContract]
	public class StaticConfig
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string code;
		[ProtoMember(3)]
		public string value;
		[ProtoMember(4)]
		public string name;
	}
}
