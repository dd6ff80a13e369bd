// Stand-in for the game server's player state (not the real server): the role's escort (问途) run.
using System;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The cargo offered or carried (an EscortTools row, 1 the lowest), and the chance added by failed refreshes.</summary>
		public int escortToolId = 1;
		public int escortFailAddRate;
		/// <summary>The day the runs were counted, and how many were started that day.</summary>
		public DateTime escortDay;
		public int escortUsed;
		/// <summary>When the running escort's time ends; MinValue while none runs.</summary>
		public DateTime escortUntil = DateTime.MinValue;
		/// <summary>The silver the running escort lost to a robber (taken off its hand-in); 0 while not robbed.</summary>
		public int escortRobbed;
	}
}
