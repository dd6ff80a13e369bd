// Stand-in for the game server's player records (not the real server): what the boss-activity handlers keep of a role.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The boss's hp when the role's fight against it began.</summary>
		public int bossFightHp;
	}
}
