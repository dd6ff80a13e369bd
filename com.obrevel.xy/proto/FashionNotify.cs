/*
 * Carries a player fashion id string, an int operation code and a mount id under protobuf tags 1
 * to 3.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.FashionNotify.
	/// </summary>
	[ProtoContract]
	public class FashionNotify
	{
		[ProtoMember(1)]
		public string playerFashionId;
		[ProtoMember(2)]
		public int opType;
		[ProtoMember(3)]
		public int mountId;
	}
}
