using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.DepositNotify.
	/// </summary>
	[ProtoContract]
	public class DepositNotify
	{
		[ProtoMember(1)]
		public int depositTotal;
		[ProtoMember(2)]
		public int newDepositTotal;
	}
}
