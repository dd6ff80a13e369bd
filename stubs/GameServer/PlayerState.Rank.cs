// Stand-in for the game server's record of a role's rank rewards (not the real server).
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The day (DateTime.Today) the arena rank reward was last taken.</summary>
		public System.DateTime arenaRewardDay;
	}
}
