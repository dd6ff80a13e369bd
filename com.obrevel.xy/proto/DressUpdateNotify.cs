/*
 * Carries one dress record, an int operation code and a player id string under protobuf tags 1 to
 * 3.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.DressUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class DressUpdateNotify
	{
		[ProtoMember(1)]
		public int opType;
		[ProtoMember(2)]
		public DressDto dress;
		[ProtoMember(3)]
		public string playerId;
	}
}
