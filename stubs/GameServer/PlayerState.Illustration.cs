// Stand-in for the game server's handbook records of a role (not the real server): the pet kinds it has owned.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		public readonly HashSet<int> ownedPetKinds = new HashSet<int>();
	}
}
