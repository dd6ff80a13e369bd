/*
 * Flat notify with four scalar fields and no nested base; remainTime is a 64-bit long, the rest
 * 32-bit ints.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerBuffNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerBuffNotify
	{
		[ProtoMember(1)]
		public long remainTime;
		[ProtoMember(2)]
		public int buffId;
		[ProtoMember(3)]
		public int opType;
		[ProtoMember(4)]
		public int effect;
	}
}
