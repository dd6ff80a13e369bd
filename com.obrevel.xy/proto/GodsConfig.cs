/*
 * Holds one configuration row of twenty integer fields and one string name, serialized under
 * protobuf members one to twenty-one.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.GodsConfig.
	/// </summary>
	[ProtoContract]
	public class GodsConfig
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int cultivationId;
		[ProtoMember(5)]
		public int upgradeSpiritualPower;
		[ProtoMember(6)]
		public int initSpiritualPower;
		/// <summary>
		/// From here the fields come in min, max and growing triples, one triple each for power,
		/// agility, intelligence, endurance and spirit, at members 7 to 21.
		/// </summary>
		[ProtoMember(7)]
		public int minPower;
		[ProtoMember(8)]
		public int maxPower;
		[ProtoMember(9)]
		public int powerGrowing;
		[ProtoMember(10)]
		public int minAgility;
		[ProtoMember(11)]
		public int maxAgility;
		[ProtoMember(12)]
		public int agilityGrowing;
		[ProtoMember(13)]
		public int minIntelligence;
		[ProtoMember(14)]
		public int maxIntelligence;
		[ProtoMember(15)]
		public int intelligenceGrowing;
		[ProtoMember(16)]
		public int minEndurance;
		[ProtoMember(17)]
		public int maxEndurance;
		[ProtoMember(18)]
		public int enduranceGrowing;
		[ProtoMember(19)]
		public int minSpirit;
		[ProtoMember(20)]
		public int maxSpirit;
		[ProtoMember(21)]
		public int spiritGrowing;
	}
}
