// Stand-in for the game server's bag records of a role (not the real server).
namespace GameServer
{
	public partial class PlayerState
	{
		public const int MAX_BAG_CAPABILITY = 100;
		/// <summary>Open slots of the role's bag.</summary>
		public int bagCapability = 40;
	}
}
