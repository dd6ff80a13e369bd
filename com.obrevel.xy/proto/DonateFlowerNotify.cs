/*
 * Protobuf-net contract for a flower donation notice: friendId and nickname strings and an int
 * amount.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.friend.dto.DonateFlowerNotify.
	/// </summary>
	[ProtoContract]
	public class DonateFlowerNotify
	{
		[ProtoMember(1)]
		public string friendId;
		[ProtoMember(2)]
		public int amount;
		[ProtoMember(3)]
		public string nickname;
	}
}
