/*
 * Protobuf-net contract for a copy definition with 21 tagged fields: scalar limits and scene ids,
 * a float x, y and radius, and paired easy and hard lists of ints. Every list starts empty, so
 * absent repeated fields decode to empty lists rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.copy.data.Copy.
	/// </summary>
	[ProtoContract]
	public class Copy
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int minGrade;
		[ProtoMember(5)]
		public int maxCount;
		[ProtoMember(6)]
		public List<int> easy = new List<int>();
		[ProtoMember(7)]
		public List<int> hard = new List<int>();
		[ProtoMember(8)]
		public int exitSceneId;
		[ProtoMember(9)]
		public float x;
		[ProtoMember(10)]
		public float y;
		[ProtoMember(11)]
		public float radius;
		[ProtoMember(12)]
		public List<int> easyTeleport = new List<int>();
		[ProtoMember(13)]
		public List<int> hardTeleport = new List<int>();
		[ProtoMember(14)]
		public List<int> passPets = new List<int>();
		[ProtoMember(15)]
		public int toSceneId;
		[ProtoMember(16)]
		public int easyFallGroupId;
		[ProtoMember(17)]
		public int hardFallGroupId;
		[ProtoMember(18)]
		public List<int> easyItemIdShowcase = new List<int>();
		[ProtoMember(19)]
		public List<int> hardItemIdShowcase = new List<int>();
		/// <summary>
		/// minHardGrade has its own tag 20 and does not replace minGrade at tag 4.
		/// </summary>
		[ProtoMember(20)]
		public int minHardGrade;
		[ProtoMember(21)]
		public List<int> hardPassPets = new List<int>();
	}
}
