// Stand-in for the game server's player records (not the real server): what the boss-activity handlers keep of a role.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The boss activity's scene the role has entered (0: none).</summary>
		public int bossSceneId;
	}
}
