// Stand-in for the game server's player records (not the real server): what the maze handlers keep of a role.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The maze layer the role is on (0: not in the maze), when the maze closes (ms since 1970), its delays;
		/// the scene and place it came from.</summary>
		public int mazeLayer;
		public long mazeExpireAt;
		public int mazeDelayTimes;
		public int mazeFromScene;
		public float mazeFromX;
		public float mazeFromY;
		/// <summary>Looks each second whether the maze's time is up.</summary>
		public System.Threading.Timer mazeTimer;
	}
}
