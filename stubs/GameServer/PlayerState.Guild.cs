// Stand-in for the game server's player records (not the real server): the guild the role belongs to.
namespace GameServer
{
	public partial class PlayerState
	{
		public string guildId;
	}
}
