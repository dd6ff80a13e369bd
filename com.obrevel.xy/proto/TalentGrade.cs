/*
 * Holds one talent grade as a protobuf-net message: ids, counts and selection types, a typed
 * talentParam sub-message, and trigger and target groups, each made of a rate, a value, buff ids,
 * buff effects and buff rounds.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.TalentGrade.
	/// </summary>
	[ProtoContract]
	public class TalentGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int nextId;
		[ProtoMember(3)]
		public int needPoint;
		[ProtoMember(4)]
		public int logicId;
		[ProtoMember(5)]
		public int talentId;
		[ProtoMember(6)]
		public int grade;
		[ProtoMember(7)]
		public int talentGradeType;
		[ProtoMember(8)]
		public int targetCount;
		[ProtoMember(9)]
		public int targetSelectType;
		[ProtoMember(10)]
		public int targetType;
		[ProtoMember(11)]
		public int selfType;
		/// <summary>
		/// Nested message; protobuf-net leaves it null when tag 12 is absent from the input.
		/// </summary>
		[ProtoMember(12)]
		public GameObjectTypedMessage talentParam;
		[ProtoMember(13)]
		public int triggerHpRate;
		[ProtoMember(14)]
		public string triggerHp;
		[ProtoMember(15)]
		public int triggerMpRate;
		[ProtoMember(16)]
		public string triggerMp;
		[ProtoMember(17)]
		public string triggerBuffRate;
		/// <summary>
		/// This list and the other lists start empty, not null, so a message that arrives with no
		/// entries still gives an empty list.
		/// </summary>
		[ProtoMember(18)]
		public List<int> triggerBuffId = new List<int>();
		[ProtoMember(19)]
		public List<string> triggerBuffEffect = new List<string>();
		[ProtoMember(20)]
		public List<int> triggerBuffRound = new List<int>();
		[ProtoMember(21)]
		public int targetHpRate;
		[ProtoMember(22)]
		public string targetHp;
		[ProtoMember(23)]
		public int targetMpRate;
		[ProtoMember(24)]
		public string targetMp;
		[ProtoMember(25)]
		public string targetBuffRate;
		[ProtoMember(26)]
		public List<int> targetBuffId = new List<int>();
		[ProtoMember(27)]
		public List<string> targetBuffEffect = new List<string>();
		[ProtoMember(28)]
		public List<int> targetBuffRound = new List<int>();
		[ProtoMember(29)]
		public int targetSelectId;
		/// <summary>
		/// Tag 30 is the highest in this message, so a new field takes a tag that is not yet used.
		/// </summary>
		[ProtoMember(30)]
		public string description;
	}
}
