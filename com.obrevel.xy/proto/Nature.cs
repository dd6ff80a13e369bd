/*
 * Protobuf message for a pet nature: an id plus seven integer stats for physical and magic attack
 * and defense, treat, hp and speed.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.Nature.
	/// </summary>
	[ProtoContract]
	public class Nature
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int phyAttack;
		[ProtoMember(3)]
		public int phyDefense;
		[ProtoMember(4)]
		public int magicAttack;
		[ProtoMember(5)]
		public int magicDefense;
		[ProtoMember(6)]
		public int treat;
		[ProtoMember(7)]
		public int hp;
		[ProtoMember(8)]
		public int speed;
	}
}
