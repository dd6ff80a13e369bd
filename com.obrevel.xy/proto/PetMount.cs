/*
 * Protobuf-net contract for a mount configuration row. It holds an id, three int ride values, a
 * float rideScale, and five lists: two of float and three of int.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetMount.
	/// </summary>
	[ProtoContract]
	public class PetMount
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int rideAction;
		[ProtoMember(3)]
		public int ridePrice;
		[ProtoMember(4)]
		public int rideSpeed;
		[ProtoMember(5)]
		public float rideScale;
		/// <summary>
		/// All five lists start empty, so decoding appends to a list that is never null.
		/// </summary>
		[ProtoMember(6)]
		public List<int> mainPropertyId = new List<int>();
		[ProtoMember(7)]
		public List<int> mainPropertyValue = new List<int>();
		[ProtoMember(8)]
		public List<float> factor1 = new List<float>();
		[ProtoMember(9)]
		public List<float> factor2 = new List<float>();
		[ProtoMember(10)]
		public List<int> formula = new List<int>();
	}
}
