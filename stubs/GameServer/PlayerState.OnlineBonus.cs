// Stand-in for the game server's player state (not the real server): the role's online-bonus steps.
using System;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The OnlineBonusData rows taken, in id order.</summary>
		public int onlineBonusTaken;
		/// <summary>Since when the next online bonus counts the role's online time: its login, or the last bonus taken.</summary>
		public DateTime onlineBonusFrom;
		/// <summary>The session that onlineBonusFrom was counted in (a new login counts again).</summary>
		public Session onlineBonusSession;
	}
}
