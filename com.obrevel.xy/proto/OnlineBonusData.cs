/*
 * Protobuf-net contract holding an id, an online time, an item config id and a free-text memo
 * string.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.data.OnlineBonusData.
	/// </summary>
	[ProtoContract]
	public class OnlineBonusData
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int onlineTime;
		[ProtoMember(3)]
		public int itemConfigId;
		[ProtoMember(4)]
		public string memo;
	}
}
