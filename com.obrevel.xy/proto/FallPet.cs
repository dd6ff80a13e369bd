/*
 * Describes one fall pet row: an id, a description and three integer lists that start empty, so an
 * absent repeated field reads as zero entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.FallPet.
	/// </summary>
	[ProtoContract]
	public class FallPet
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public List<int> petId = new List<int>();
		[ProtoMember(4)]
		public List<int> petCount = new List<int>();
		[ProtoMember(5)]
		public List<int> petRate = new List<int>();
	}
}
