/*
 * Carries a pet's stats, battle properties, cultivation id and spiritual power as eleven
 * protobuf-net fields.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.SimplePetDto.
	/// </summary>
	[ProtoContract]
	public class SimplePetDto
	{
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public int grade;
		[ProtoMember(3)]
		public long exp;
		[ProtoMember(4)]
		public int power;
		[ProtoMember(5)]
		public int agility;
		[ProtoMember(6)]
		public int intelligence;
		[ProtoMember(7)]
		public int endurance;
		[ProtoMember(8)]
		public int spirit;
		[ProtoMember(9)]
		public BattlePropertiesDto bpDto;
		/// <summary>
		/// Tags 10 and 11 extend ShortPetDto's layout; bytes from a ShortPetDto decode here with
		/// both left at 0, and a ShortPetDto reader skips them.
		/// </summary>
		[ProtoMember(10)]
		public int cultivationId;
		[ProtoMember(11)]
		public long spiritualPower;
	}
}
