using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeWinStreakNotify.
	/// </summary>
	[ProtoContract]
	public class ChallengeWinStreakNotify
	{
		[ProtoMember(1)]
		public int winStreak;
	}
}
