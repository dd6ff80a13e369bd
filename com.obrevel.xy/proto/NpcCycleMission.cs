using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcCycleMission.
	/// The base-class fields travel in parentNpcCycleMission, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcCycleMission
	{
		[ProtoMember(1)]
		public Npc parentNpcCycleMission;
		[ProtoMember(2)]
		public int cycleMissionTypeId;
	}
}
