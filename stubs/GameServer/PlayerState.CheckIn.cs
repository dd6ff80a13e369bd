// Stand-in for the game server's record of a role's sign-in board (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The month (year * 100 + month) the record is of; the days of it signed in, those made up with gold,
		/// the accumulated rewards (CheckInAccumulate ids) taken; whether today's reward (and its VIP part) was taken.</summary>
		public int checkInMonth;
		public readonly List<int> checkInDays = new List<int>();
		public readonly List<int> checkInFilled = new List<int>();
		public readonly List<int> checkInAccumulateTaken = new List<int>();
		public bool checkInVipTaken;
	}
}
