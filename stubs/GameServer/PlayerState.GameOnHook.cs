// Stand-in for the game server's player records (not the real server): what the auto hang-up service keeps of a role.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>How many auto hang-ups the role has started today.</summary>
		public int autoGameTimes;
		public bool onHook;
	}
}
