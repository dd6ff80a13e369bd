using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire wrapper of one boxed primitive value (ProtobufUtilsNet ids 1 to 6).
	/// </summary>
	[ProtoContract]
	public class BooleanMessage
	{
		[ProtoMember(1)]
		public bool value;
	}
}
