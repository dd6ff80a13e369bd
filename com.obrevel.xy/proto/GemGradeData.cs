/*
 * Holds one gem grade row as four integers that protobuf-net serializes under member numbers one
 * to four.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.GemGradeData.
	/// </summary>
	[ProtoContract]
	public class GemGradeData
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int nextGrade;
		[ProtoMember(3)]
		public int upgradeSilverConsume;
		[ProtoMember(4)]
		public int upgradeRate;
	}
}
