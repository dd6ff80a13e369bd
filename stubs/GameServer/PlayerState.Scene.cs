// Stand-in for the game server's player records (not the real server): what the scene service keeps of a role.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Where the role's last planned walk heads (x, z on the ground).</summary>
		public float walkX;
		public float walkY;
	}
}
