/*
 * Protobuf-net contract for an accumulated check-in entry: an id, an item config id and its reward
 * text, tagged 1 to 3.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.CheckInAccumulate.
	/// </summary>
	[ProtoContract]
	public class CheckInAccumulate
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int itemConfigId;
		[ProtoMember(3)]
		public string rewardDesc;
	}
}
