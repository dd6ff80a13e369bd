/*
 * Protobuf-net contract for a configuration row of fourteen tagged fields: a name and a memo
 * string, two int lists, and int counts, intervals and ids.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetCallPlatform.
	/// </summary>
	[ProtoContract]
	public class PetCallPlatform
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int type;
		[ProtoMember(4)]
		public int param;
		[ProtoMember(5)]
		public int defaultFreeTimes;
		[ProtoMember(6)]
		public int maxTimes;
		[ProtoMember(7)]
		public int restoreInterval;
		[ProtoMember(8)]
		public int restorePerTimes;
		[ProtoMember(9)]
		public int refreshCycle;
		[ProtoMember(10)]
		public string memo;
		/// <summary>
		/// Both int lists start empty, so a message decoded without tag 11 or tag 14 gives an empty
		/// list, not null.
		/// </summary>
		[ProtoMember(11)]
		public List<int> rates = new List<int>();
		[ProtoMember(12)]
		public int logicId;
		[ProtoMember(13)]
		public int propId;
		[ProtoMember(14)]
		public List<int> petIds = new List<int>();
	}
}
