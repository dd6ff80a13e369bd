// Stand-in for the game server's player records (not the real server): what the copy handlers keep of a role.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Per copy id: challenges used today, bought today; the copies whose easy mode was passed.</summary>
		public Dictionary<int, int> copyUsed = new Dictionary<int, int>();
		public Dictionary<int, int> copyBought = new Dictionary<int, int>();
		public HashSet<int> copyPassedBase = new HashSet<int>();
		/// <summary>The copy whose run was left for later (0: none), and its difficulty.</summary>
		public int copyKeepId;
		public int copyKeepType;
		/// <summary>The copy the role is in (0: none), its difficulty, the monsters beaten in this run, whether it is passed.</summary>
		public int copyId;
		public int copyType;
		public HashSet<int> copyBeaten = new HashSet<int>();
		public bool copyPassed;
	}
}
