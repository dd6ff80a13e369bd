// Stand-in for the game server's mount records of a role (not the real server): the pet it rides, the pets it has ridden.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		public int ridingPetId;
		public readonly List<int> riddenPetIds = new List<int>();
	}
}
