// Stand-in for the game server's player records (not the real server): the role's switches of the settings screen.
namespace GameServer
{
	public partial class PlayerState
	{
		public bool challengeInviteEnable = true;
		public bool pvpInviteEnable = true;
		public bool surrenderMonster;
	}
}
