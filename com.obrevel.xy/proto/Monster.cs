/*
 * Carries one monster config as a protobuf message: scalar ids and numbers plus three repeated
 * fields, trickId, skillSeriesId and roundCustomer, the last of which holds nested RoundCustomer
 * messages.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Monster.
	/// </summary>
	[ProtoContract]
	public class Monster
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int grade;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int missionTargetId;
		[ProtoMember(5)]
		public int gameAiId;
		[ProtoMember(6)]
		public int petId;
		[ProtoMember(7)]
		public int nature;
		[ProtoMember(8)]
		public int moodId;
		/// <summary>
		/// Repeated int field that starts as an empty list, so it is never null on a new instance.
		/// </summary>
		[ProtoMember(9)]
		public List<int> trickId = new List<int>();
		[ProtoMember(10)]
		public int skillPoint;
		[ProtoMember(11)]
		public List<int> skillSeriesId = new List<int>();
		[ProtoMember(12)]
		public int batter;
		[ProtoMember(13)]
		public int seat;
		[ProtoMember(14)]
		public int tollgateId;
		[ProtoMember(15)]
		public int fallItemId;
		[ProtoMember(16)]
		public int missionFallItemId;
		[ProtoMember(17)]
		public int missionId;
		[ProtoMember(18)]
		public int fallPetId;
		[ProtoMember(19)]
		public int fallPetRate;
		/// <summary>
		/// Each entry is a nested RoundCustomer message, encoded under tag 20.
		/// </summary>
		[ProtoMember(20)]
		public List<RoundCustomer> roundCustomer = new List<RoundCustomer>();
		[ProtoMember(21)]
		public int combatType;
		[ProtoMember(22)]
		public bool additionable;
		[ProtoMember(23)]
		public int monsterGradeId;
		/// <summary>
		/// Tags run without gaps from 1 to 24, so a new field needs a tag outside that range.
		/// </summary>
		[ProtoMember(24)]
		public int catchRate;
	}
}
