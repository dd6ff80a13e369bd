/*
 * Describes one area map as a protobuf-net message: its id, name and description, the ids of its
 * left and right neighbour maps, and four float bounds.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.AreaMap.
	/// </summary>
	[ProtoContract]
	public class AreaMap
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int leftAreaMapId;
		[ProtoMember(5)]
		public int rightAreaMapId;
		[ProtoMember(6)]
		public float xa;
		[ProtoMember(7)]
		public float xb;
		[ProtoMember(8)]
		public float ya;
		[ProtoMember(9)]
		public float yb;
	}
}
