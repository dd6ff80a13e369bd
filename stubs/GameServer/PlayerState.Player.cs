// Stand-in for the game server's player state (not the real server): the role's time off line, for its offline exp,
// and the buffs the role carries from its props.
using System;
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>When the role's connection last closed (UTC); null once counted at a login.</summary>
		public DateTime? offlineAt;
		/// <summary>The minutes off line not yet taken as offline exp.</summary>
		public int offlineMinutes;

		/// <summary>At a login: the minutes since the role went off line join those not yet taken; their sum.</summary>
		public int CountOfflineMinutes()
		{
			if (offlineAt != null)
			{
				offlineMinutes += (int)(DateTime.UtcNow - offlineAt.Value).TotalMinutes;
				offlineAt = null;
			}
			return offlineMinutes;
		}

		/// <summary>Buff id to the time it runs out.</summary>
		public Dictionary<int, DateTime> buffUntil = new Dictionary<int, DateTime>();
	}
}
