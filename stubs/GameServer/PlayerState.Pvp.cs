// Stand-in for the game server's records of a role's sparring invitations (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Inviter id -> when the invitation to this role runs out.</summary>
		public readonly Dictionary<string, System.DateTime> pvpInvitedBy = new Dictionary<string, System.DateTime>();
		/// <summary>Ids of the roles that accepted this role's invitation (it may now start the fight).</summary>
		public readonly HashSet<string> pvpAcceptedBy = new HashSet<string>();
	}
}
