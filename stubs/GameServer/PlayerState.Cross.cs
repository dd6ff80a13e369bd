// Stand-in for the game server's player state (not the real server): the role's cross-server PvP standing.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The role's cross-server PvP score and matches fought, and whether it waits in the match queue.</summary>
		public int crossScore;
		public int crossJoinCount;
		public bool crossQueued;
	}
}
