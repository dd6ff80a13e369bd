/*
 * Protocol-buffer message of fifteen int fields with tags 1 to 15. Each of these tags fits in a
 * one-byte key: tag 15 as a varint gives (15 << 3) | 0 = 120, below 128.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.PropertyEffect.
	/// </summary>
	[ProtoContract]
	public class PropertyEffect
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int physique;
		[ProtoMember(3)]
		public int power;
		[ProtoMember(4)]
		public int spirituality;
		[ProtoMember(5)]
		public int shenfa;
		[ProtoMember(6)]
		public int hp;
		[ProtoMember(7)]
		public int maxHp;
		[ProtoMember(8)]
		public int phyAttack;
		[ProtoMember(9)]
		public int phyDefense;
		[ProtoMember(10)]
		public int magicAttack;
		[ProtoMember(11)]
		public int magicDefense;
		[ProtoMember(12)]
		public int hit;
		[ProtoMember(13)]
		public int escape;
		[ProtoMember(14)]
		public int crit;
		[ProtoMember(15)]
		public int uprising;
	}
}
