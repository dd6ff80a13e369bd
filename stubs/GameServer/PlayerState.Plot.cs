// Stand-in for the game server's record of a role's story plots (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Plots the role has seen to the end.</summary>
		public readonly List<int> plots = new List<int>();
		/// <summary>The plot the role is in the middle of (0: none); it plays again at the next login.</summary>
		public int plotDoing;
	}
}
