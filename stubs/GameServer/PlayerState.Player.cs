// Stand-in for the game server's player state (not the real server): the buffs the role carries from its props.
using System;
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Buff id to the time it runs out.</summary>
		public Dictionary<int, DateTime> buffUntil = new Dictionary<int, DateTime>();
	}
}
