// Stand-in for the game server's record of a role's operating activities and cornucopia (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The operating activities (ActivityDto.json ids) whose reward was taken.</summary>
		public readonly HashSet<int> activityRewardsTaken = new HashSet<int>();
		/// <summary>Per cornucopia bought (Cornucopia row id): the day it was bought (days since entering) and the days taken.</summary>
		public readonly Dictionary<int, int> cornucopiaBoughtDay = new Dictionary<int, int>();
		public readonly Dictionary<int, HashSet<int>> cornucopiaTaken = new Dictionary<int, HashSet<int>>();
	}
}
