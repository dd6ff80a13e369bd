using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// One dictionary entry on the wire; key and value are typed payloads.
	/// </summary>
	[ProtoContract]
	public class MapObjectMessage
	{
		[ProtoMember(1)]
		public GameObjectTypedMessage key;
		[ProtoMember(2)]
		public GameObjectTypedMessage value;
	}
}
