/*
 * Protobuf-net contract for one mission type's progress: its type id plus submitCount and
 * progressCount, all ints.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify.
	/// </summary>
	[ProtoContract]
	public class CycleMissionTypeNotify
	{
		[ProtoMember(1)]
		public int cycleMissionTypeId;
		[ProtoMember(2)]
		public int submitCount;
		[ProtoMember(3)]
		public int progressCount;
	}
}
