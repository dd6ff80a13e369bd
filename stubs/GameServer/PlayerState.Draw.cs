// Stand-in for the game server's player records (not the real server): what the draw handlers keep of a role.
using com.obrevel.xy.modules.game.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The card draw a won battle left the role (null: none): the battle's id names it; its cards not yet
		/// taken, and how many were taken.</summary>
		public DrawAction draw;
		public string drawGameId;
		public int drawTaken;
	}
}
