/*
 * Protobuf-net contract for a grade interval row: minGrade and maxGrade bounds with accept and
 * submit npc ids and a fall item id.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.CycleRefreshGradeInterval.
	/// </summary>
	[ProtoContract]
	public class CycleRefreshGradeInterval
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int minGrade;
		[ProtoMember(3)]
		public int maxGrade;
		[ProtoMember(4)]
		public int accpetMissionNpcId;
		[ProtoMember(5)]
		public int submitMissionNpcId;
		[ProtoMember(6)]
		public int fallItemId;
	}
}
