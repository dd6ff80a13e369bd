using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.LogonNotify.
	/// </summary>
	[ProtoContract]
	public class LogonNotify
	{
		[ProtoMember(1)]
		public bool challengeRankReward;
	}
}
