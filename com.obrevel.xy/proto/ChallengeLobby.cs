using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeLobby.
	/// The base-class fields travel in parentChallengeLobby, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeLobby
	{
		[ProtoMember(1)]
		public GeneralResponse parentChallengeLobby;
		[ProtoMember(2)]
		public ChallengeHeroRank heroRank;
		[ProtoMember(3)]
		public ChallengeInfo challengeInfo;
		[ProtoMember(4)]
		public ChallengeList challengeList;
		[ProtoMember(5)]
		public int topWinStreak;
		[ProtoMember(6)]
		public string topWinStreakPlayerNickName;
	}
}
