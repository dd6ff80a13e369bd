// Stand-in for the game server's player records (not the real server): the gift-code types the role has taken.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		public readonly List<int> authcodeTypes = new List<int>();
	}
}
