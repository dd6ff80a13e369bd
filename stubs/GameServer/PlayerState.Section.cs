// Stand-in for the game server's record of a role's download rewards (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Sections whose download reward the role has taken.</summary>
		public readonly HashSet<int> sectionsRewarded = new HashSet<int>();
	}
}
