// Stand-in for the game server's pet-draw records of a role (not the real server): the free draws used today, by platform.
using System;
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		public DateTime petCallDay;
		public readonly Dictionary<int, int> petCallFreeUsed = new Dictionary<int, int>();
	}
}
