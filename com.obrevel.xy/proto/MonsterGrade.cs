/*
 * Protobuf message keyed by id that carries three integer amounts, pet exp, exp and silver, at
 * field numbers 2 to 4.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.MonsterGrade.
	/// </summary>
	[ProtoContract]
	public class MonsterGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int petExp;
		[ProtoMember(3)]
		public int exp;
		[ProtoMember(4)]
		public int silver;
	}
}
