// Stand-in for the game server's record of a role's seven-day (new-guy) achievements (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The NewGuyAchievement ids whose reward was taken.</summary>
		public readonly HashSet<int> newGuyAchievementsRewarded = new HashSet<int>();
	}
}
