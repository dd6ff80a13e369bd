/*
 * Holds one pet instance. Tag 1 nests the GeneralResponse base message, and the other tags carry
 * the pet's ids, stats, skills and equipment, some of them as nested messages.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDto.
	/// The base-class fields travel in parentPetDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDto;
		/// <summary>
		/// The instance id is a string, while petId at tag 3 is an int.
		/// </summary>
		[ProtoMember(2)]
		public string id;
		[ProtoMember(3)]
		public int petId;
		[ProtoMember(4)]
		public string name;
		[ProtoMember(5)]
		public int grade;
		[ProtoMember(6)]
		public long exp;
		[ProtoMember(7)]
		public int moodId;
		[ProtoMember(8)]
		public int level;
		[ProtoMember(9)]
		public int degree;
		/// <summary>
		/// Two battle-property messages travel in this type: bpDto at tag 10 and
		/// simpleBattlePropertiesDto at tag 34. Neither has an initializer, so either stays null
		/// when absent.
		/// </summary>
		[ProtoMember(10)]
		public BattlePropertiesDto bpDto;
		[ProtoMember(11)]
		public PetSkillDto petSkillDto;
		[ProtoMember(12)]
		public List<EquipmentDto> equipmentDtos = new List<EquipmentDto>();
		[ProtoMember(13)]
		public int variety;
		[ProtoMember(14)]
		public int skillPoint;
		[ProtoMember(15)]
		public int raceId;
		[ProtoMember(16)]
		public int nature;
		[ProtoMember(17)]
		public int intimate;
		[ProtoMember(18)]
		public int power;
		[ProtoMember(19)]
		public int agility;
		[ProtoMember(20)]
		public int intelligence;
		[ProtoMember(21)]
		public int endurance;
		[ProtoMember(22)]
		public int spirit;
		[ProtoMember(23)]
		public int type;
		[ProtoMember(24)]
		public int initPower;
		[ProtoMember(25)]
		public int initAgility;
		[ProtoMember(26)]
		public int initIntelligence;
		[ProtoMember(27)]
		public int initEndurance;
		[ProtoMember(28)]
		public int initSpirit;
		[ProtoMember(29)]
		public int aiId;
		/// <summary>
		/// A repeated int list that is separate from the nested base message at tag 1, despite its
		/// name.
		/// </summary>
		[ProtoMember(30)]
		public List<int> parentPetId = new List<int>();
		[ProtoMember(31)]
		public int cultivationId;
		/// <summary>
		/// Tags 32 and 33 are 64-bit, like exp at tag 6.
		/// </summary>
		[ProtoMember(32)]
		public long spiritualPower;
		[ProtoMember(33)]
		public long spiritualPowerUpper;
		[ProtoMember(34)]
		public SimpleBattlePropertiesDto simpleBattlePropertiesDto;
	}
}
