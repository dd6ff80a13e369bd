/*
 * Wire layout of one combat unit. It holds identity fields, current and maximum hp and mp, attack,
 * defense and speed, skill-series and trick id lists, and active round buffs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.SoldierDto.
	/// </summary>
	[ProtoContract]
	public class SoldierDto
	{
		/// <summary>
		/// Unlike petId, monsterId and the other references, which are ints, this id is a string.
		/// </summary>
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public int mp;
		[ProtoMember(3)]
		public int hp;
		[ProtoMember(4)]
		public int phyAttack;
		[ProtoMember(5)]
		public int phyDefense;
		[ProtoMember(6)]
		public int magicAttack;
		[ProtoMember(7)]
		public int magicDefense;
		[ProtoMember(8)]
		public int actionSpeed;
		[ProtoMember(9)]
		public string name;
		[ProtoMember(10)]
		public bool dead;
		[ProtoMember(11)]
		public int maxHp;
		[ProtoMember(12)]
		public int petId;
		[ProtoMember(13)]
		public int skillPoint;
		[ProtoMember(14)]
		public int maxMp;
		/// <summary>
		/// The three list fields start empty, not null, so a new message can be appended to without
		/// a null check.
		/// </summary>
		[ProtoMember(15)]
		public List<int> skillSeriesIds = new List<int>();
		[ProtoMember(16)]
		public List<int> trickIds = new List<int>();
		[ProtoMember(17)]
		public int gameAiId;
		[ProtoMember(18)]
		public List<RoundBuffState> buffStates = new List<RoundBuffState>();
		[ProtoMember(19)]
		public int grade;
		[ProtoMember(20)]
		public int monsterId;
		[ProtoMember(21)]
		public int cultivationId;
	}
}
