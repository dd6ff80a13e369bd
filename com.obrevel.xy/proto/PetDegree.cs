/*
 * Protobuf-net contract with an id and three int lists tagged 2 to 4. Each list starts empty, so
 * an absent tag decodes to an empty list, not null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetDegree.
	/// </summary>
	[ProtoContract]
	public class PetDegree
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> small = new List<int>();
		[ProtoMember(3)]
		public List<int> middle = new List<int>();
		[ProtoMember(4)]
		public List<int> big = new List<int>();
	}
}
