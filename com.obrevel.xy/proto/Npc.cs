/*
 * Protobuf message for a scene NPC with 14 numbered fields: id, name and description, scene id,
 * x/y/z position and radius, type, style, icon, y rotation, and two flags, miniable and hideable.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.Npc.
	/// </summary>
	[ProtoContract]
	public class Npc
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int sceneId;
		[ProtoMember(5)]
		public float x;
		[ProtoMember(6)]
		public float y;
		[ProtoMember(7)]
		public float z;
		[ProtoMember(8)]
		public float radius;
		[ProtoMember(9)]
		public int type;
		[ProtoMember(10)]
		public string style;
		/// <summary>
		/// Booleans default to false, so a message that leaves these fields unset reads them as
		/// false.
		/// </summary>
		[ProtoMember(11)]
		public bool miniable;
		[ProtoMember(12)]
		public string icon;
		[ProtoMember(13)]
		public float rotateY;
		[ProtoMember(14)]
		public bool hideable;
	}
}
