// Stand-in for the game server's player records (not the real server): what the scene service keeps of a role.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The scenes the role has walked in (the area map shows them explored).</summary>
		public readonly List<int> exploredScenes = new List<int>();
	}
}
