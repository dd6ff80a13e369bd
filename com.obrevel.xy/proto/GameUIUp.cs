/*
 * Holds one UI upgrade row: an integer id and grade plus two float multipliers, each four bytes on
 * the wire.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.data.GameUIUp.
	/// </summary>
	[ProtoContract]
	public class GameUIUp
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int grade;
		[ProtoMember(3)]
		public float showMulti;
		[ProtoMember(4)]
		public float actualMulti;
	}
}
