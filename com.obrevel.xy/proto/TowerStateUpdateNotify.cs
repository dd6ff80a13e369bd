using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerStateUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class TowerStateUpdateNotify
	{
		[ProtoMember(1)]
		public bool goldExec;
		[ProtoMember(2)]
		public int towerId;
	}
}
