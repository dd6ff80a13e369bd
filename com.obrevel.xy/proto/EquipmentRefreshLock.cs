/*
 * Matches EquipmentQuality and EquipmentRefine tag for tag, so bytes written from any of the three
 * decode as the others.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.EquipmentRefreshLock.
	/// </summary>
	[ProtoContract]
	public class EquipmentRefreshLock
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int propsId;
		[ProtoMember(3)]
		public int propsAmount;
		[ProtoMember(4)]
		public int silver;
	}
}
