/*
 * Protobuf wire message holding a unit's battle statistics as 43 integer fields. These cover
 * health and mana with their maxima, physical and magic attack, defense and rate values, action
 * speed, the ice, fire, thunder and toxin groups, and further status values.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.BattlePropertiesDto.
	/// </summary>
	[ProtoContract]
	public class BattlePropertiesDto
	{
		/// <summary>
		/// The numbers in ProtoMember, not the field names or their order, identify each value on
		/// the wire. Renaming a field keeps compatibility, but renumbering one does not.
		/// </summary>
		[ProtoMember(1)]
		public int hp;
		[ProtoMember(2)]
		public int maxHp;
		[ProtoMember(3)]
		public int mp;
		[ProtoMember(4)]
		public int maxMp;
		[ProtoMember(5)]
		public int weapon;
		[ProtoMember(6)]
		public int phyAttack;
		[ProtoMember(7)]
		public int phyDefense;
		[ProtoMember(8)]
		public int phyCritRate;
		[ProtoMember(9)]
		public int phyHitRate;
		[ProtoMember(10)]
		public int phyDodgeRate;
		[ProtoMember(11)]
		public int magicAttack;
		[ProtoMember(12)]
		public int magicDefense;
		[ProtoMember(13)]
		public int magicCritRate;
		[ProtoMember(14)]
		public int magicHitRate;
		[ProtoMember(15)]
		public int magicDodgeRate;
		[ProtoMember(16)]
		public int batterRate;
		[ProtoMember(17)]
		public int treatment;
		[ProtoMember(18)]
		public int blockRate;
		[ProtoMember(19)]
		public int parryRate;
		[ProtoMember(20)]
		public int actionSpeed;
		[ProtoMember(21)]
		public int squelchRate;
		[ProtoMember(22)]
		public int squelchStrengthen;
		[ProtoMember(23)]
		public int reoundPercent;
		[ProtoMember(24)]
		public int absorbPercent;
		/// <summary>
		/// Ice, fire, thunder and toxin each take three consecutive tags, the base value, Deepen
		/// and Defense, running from 25 to 36.
		/// </summary>
		[ProtoMember(25)]
		public int ice;
		[ProtoMember(26)]
		public int iceDeepen;
		[ProtoMember(27)]
		public int iceDefense;
		[ProtoMember(28)]
		public int fire;
		[ProtoMember(29)]
		public int fireDeepen;
		[ProtoMember(30)]
		public int fireDefense;
		[ProtoMember(31)]
		public int thunder;
		[ProtoMember(32)]
		public int thunderDeepen;
		[ProtoMember(33)]
		public int thunderDefense;
		[ProtoMember(34)]
		public int toxin;
		[ProtoMember(35)]
		public int toxinDeepen;
		[ProtoMember(36)]
		public int toxinDefense;
		[ProtoMember(37)]
		public int phy;
		[ProtoMember(38)]
		public int chaos;
		[ProtoMember(39)]
		public int lethargy;
		[ProtoMember(40)]
		public int frantic;
		[ProtoMember(41)]
		public int petrifaction;
		[ProtoMember(42)]
		public int demon;
		/// <summary>
		/// Tag 43 is the highest number in use, so a new field needs a number not yet taken here.
		/// </summary>
		[ProtoMember(43)]
		public int batter;
	}
}
