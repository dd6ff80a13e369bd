// Stand-in for the game server's cave records of a role (not the real server): the Lingxi Beidou holes it has opened.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The holes opened by the role (PetGrowthHole id) and when each one's aura is full again (ms since 1970; 0:
		/// full now). Holes that cost nothing to open are open from the start.</summary>
		public readonly Dictionary<int, long> growthHoles = new Dictionary<int, long>();
	}
}
