/*
 * Carries a player's challenge counts, cooldown, records, rank and award id, status, buy count,
 * streak, fighting and an on/off flag, with inherited response fields nested in
 * parentChallengeInfo.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeInfo.
	/// The base-class fields travel in parentChallengeInfo, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeInfo
	{
		[ProtoMember(1)]
		public GeneralResponse parentChallengeInfo;
		/// <summary>
		/// Here maxCount is tag 2 and remainCount tag 3, while ChallengeCountNotify puts
		/// remainCount at tag 1 and maxCount at tag 2, so the tags cannot be copied across.
		/// </summary>
		[ProtoMember(2)]
		public int maxCount;
		[ProtoMember(3)]
		public int remainCount;
		[ProtoMember(4)]
		public int coolTime;
		[ProtoMember(5)]
		public List<ChallengeRecordDto> recordDtos = new List<ChallengeRecordDto>();
		[ProtoMember(6)]
		public int rank;
		[ProtoMember(7)]
		public int rankAwardsId;
		[ProtoMember(8)]
		public int status;
		[ProtoMember(9)]
		public int buyCount;
		[ProtoMember(10)]
		public int winStreak;
		[ProtoMember(11)]
		public int fighting;
		[ProtoMember(12)]
		public bool onOff;
	}
}
