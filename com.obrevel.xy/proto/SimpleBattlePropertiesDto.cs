using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto.
	/// The base-class fields travel in parentSimpleBattlePropertiesDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class SimpleBattlePropertiesDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentSimpleBattlePropertiesDto;
		[ProtoMember(2)]
		public int maxHp;
		[ProtoMember(3)]
		public int mp;
		[ProtoMember(4)]
		public int maxMp;
		[ProtoMember(5)]
		public int actionSpeed;
		[ProtoMember(6)]
		public int phyAttack;
		[ProtoMember(7)]
		public int phyDefense;
		[ProtoMember(8)]
		public int magicAttack;
		[ProtoMember(9)]
		public int magicDefense;
		[ProtoMember(10)]
		public int treatment;
	}
}
