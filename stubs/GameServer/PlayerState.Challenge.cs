// Stand-in for the game server's player state (not the real server): the role's arena (challenge) standing.
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.challenge.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The role's arena rank (1 the best); 0 before it first enters the arena.</summary>
		public int challengeRank;
		/// <summary>The day the challenges were counted, and how many were used that day.</summary>
		public DateTime challengeDay;
		public int challengeUsed;
		/// <summary>No challenge before this time (the cool-down after one).</summary>
		public DateTime challengeCoolUntil;
		public int challengeWinStreak;
		/// <summary>The role's last fights in the arena, oldest first.</summary>
		public List<ChallengeRecordDto> challengeRecords = new List<ChallengeRecordDto>();
	}
}
