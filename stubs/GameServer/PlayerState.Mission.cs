// Stand-in for the game server's record of a role's missions (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Accepted missions: id -> status (1 in progress, 2 may be submitted).</summary>
		public readonly Dictionary<int, int> missions = new Dictionary<int, int>();
		/// <summary>Accepted missions that count targets beaten: id -> how many so far.</summary>
		public readonly Dictionary<int, int> missionCounts = new Dictionary<int, int>();
		/// <summary>Missions submitted (once-only missions are not offered again).</summary>
		public readonly HashSet<int> missionsDone = new HashSet<int>();
	}
}
