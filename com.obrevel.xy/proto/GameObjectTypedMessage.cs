using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Self-describing payload: a ProtobufMap type id and the serialized message of that type.
	/// </summary>
	[ProtoContract]
	public class GameObjectTypedMessage
	{
		[ProtoMember(1)]
		public int message_type_id;
		[ProtoMember(2)]
		public byte[] message_data;
	}
}
