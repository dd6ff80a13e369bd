/*
 * Protobuf-net contract with five fields, int and string, tagged 1 to 5 in the order they are
 * declared.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcFunction.
	/// </summary>
	[ProtoContract]
	public class NpcFunction
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public int param;
		[ProtoMember(4)]
		public string name;
		[ProtoMember(5)]
		public int type;
	}
}
