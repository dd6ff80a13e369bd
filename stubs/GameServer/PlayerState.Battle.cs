// Stand-in for the game server's battle records of a role (not the real server): the battle it is in and the one it watches.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The battle the role is in, or null.</summary>
		public StandInBattle battle;
		/// <summary>The battle the role watches, or null.</summary>
		public StandInBattle watching;
		/// <summary>The tollgate of the battle the role lost (it lies dead until it revives at its relive point or in place), or null.</summary>
		public com.obrevel.xy.modules.scene.data.Tollgate died;
		/// <summary>The role's pact, which a catch spends (a new role's is full: StaticConfig PLAYER_MAX_PACT, 100).</summary>
		public int pact = 100;
	}
}
