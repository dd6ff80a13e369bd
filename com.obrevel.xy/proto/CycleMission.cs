using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.CycleMission.
	/// The base-class fields travel in parentCycleMission, not in this message.
	/// </summary>
	[ProtoContract]
	public class CycleMission
	{
		[ProtoMember(1)]
		public Mission parentCycleMission;
		[ProtoMember(2)]
		public int cycleMissionTypeId;
		[ProtoMember(3)]
		public int randomMaxCount;
		[ProtoMember(4)]
		public List<int> randomTargetId = new List<int>();
		[ProtoMember(5)]
		public int submitLogicId;
		[ProtoMember(6)]
		public int randomMinCount;
		[ProtoMember(7)]
		public int refreshType;
	}
}
