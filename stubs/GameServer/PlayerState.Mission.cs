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

		/// <summary>The bounty board: its orders (order id -> mission id and reward level row), when it is drawn again,
		/// the orders done of this board's count, and whether the all-done reward was taken.</summary>
		public readonly SortedDictionary<int, int[]> bountyOrders = new SortedDictionary<int, int[]>();
		public readonly HashSet<int> bountyDone = new HashSet<int>();
		public System.DateTime bountyRedrawAt;
		public int bountyOverCount;
		public bool bountyRewarded;

		/// <summary>Cycle missions submitted today, by cycle mission type; the day these counts are of.</summary>
		public readonly Dictionary<int, int> cycleDone = new Dictionary<int, int>();
		public System.DateTime missionDay;
	}
}
