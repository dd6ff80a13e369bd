/*
 * Protobuf-net contract of seven int fields: an id, two father ids and four ancestry ids, tagged 1
 * to 7 in the order they are declared.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetGenealogy.
	/// </summary>
	[ProtoContract]
	public class PetGenealogy
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int father1Id;
		[ProtoMember(3)]
		public int father2Id;
		[ProtoMember(4)]
		public int ancestry1Id;
		[ProtoMember(5)]
		public int ancestry2Id;
		[ProtoMember(6)]
		public int ancestry3Id;
		[ProtoMember(7)]
		public int ancestry4Id;
	}
}
