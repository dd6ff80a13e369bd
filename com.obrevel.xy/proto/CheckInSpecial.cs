/*
 * Protobuf-net contract for a special check-in entry with an item config id and reward text for
 * the plain reward and again for the vip one.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.CheckInSpecial.
	/// </summary>
	[ProtoContract]
	public class CheckInSpecial
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int itemConfigId;
		[ProtoMember(3)]
		public string rewardDesc;
		[ProtoMember(4)]
		public int vipItemConfigId;
		[ProtoMember(5)]
		public string vipRewardDesc;
	}
}
