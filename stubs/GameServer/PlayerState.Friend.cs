// Stand-in for the game server's friend records of a role (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The ids of the role's friends, with when each became one (ms since 1970).</summary>
		public Dictionary<string, long> friends = new Dictionary<string, long>();
		/// <summary>The charm the flowers given to the role have brought.</summary>
		public int charm;
	}
}
