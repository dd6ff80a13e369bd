// Stand-in for the game server's record of a role's daily activity (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Today's activity points; per ActiveEvent row, how often it was done today; the ActiveProcess boxes taken.</summary>
		public int activePoint;
		public readonly Dictionary<int, int> activeEventCounts = new Dictionary<int, int>();
		public readonly HashSet<int> activeProcessesTaken = new HashSet<int>();
		/// <summary>Reward items other than wealth, by item id: how many were given.</summary>
		public readonly Dictionary<int, int> rewardItems = new Dictionary<int, int>();
	}
}
