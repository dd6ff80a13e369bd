/*
 * Protobuf-net contract for a draw configuration row of fourteen tagged fields. All are int except
 * the name string and the prizeRates int list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetDraw.
	/// </summary>
	[ProtoContract]
	public class PetDraw
	{
		/// <summary>
		/// Each value is identified on the wire by its tag number, not by field order. Changing a
		/// number breaks decoding of data written with the old number.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int type;
		[ProtoMember(3)]
		public int param;
		[ProtoMember(4)]
		public string name;
		[ProtoMember(5)]
		public int nextId;
		[ProtoMember(6)]
		public int nextRate;
		[ProtoMember(7)]
		public int advanceRefreshConsumeType;
		[ProtoMember(8)]
		public int advanceRefreshConsumeParam;
		[ProtoMember(9)]
		public List<int> prizeRates = new List<int>();
		[ProtoMember(10)]
		public int minLevel;
		[ProtoMember(11)]
		public int maxLevel;
		[ProtoMember(12)]
		public int maxFreeTimes;
		[ProtoMember(13)]
		public int freeTimesCd;
		[ProtoMember(14)]
		public int flagType;
	}
}
