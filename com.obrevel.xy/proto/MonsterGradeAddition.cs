using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.MonsterGradeAddition.
	/// </summary>
	[ProtoContract]
	public class MonsterGradeAddition
	{
		[ProtoMember(1)]
		public int id;
	}
}
