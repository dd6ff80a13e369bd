/*
 * Carries one draw price row: four integers and a free-text memo, which stays null when unset.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.FallDrawPrice.
	/// </summary>
	[ProtoContract]
	public class FallDrawPrice
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int type;
		[ProtoMember(3)]
		public int times;
		[ProtoMember(4)]
		public int gold;
		[ProtoMember(5)]
		public string memo;
	}
}
