/*
 * Protobuf contract of five int fields and a repeated int list under tags 1 to 6. The list starts
 * empty, not null, on a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetPopulation.
	/// </summary>
	[ProtoContract]
	public class PetPopulation
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int skillLimit;
		[ProtoMember(3)]
		public int cmpBigRatio;
		[ProtoMember(4)]
		public int cmpMiddleRatio;
		[ProtoMember(5)]
		public int cmpSmallRatio;
		[ProtoMember(6)]
		public List<int> parts = new List<int>();
	}
}
