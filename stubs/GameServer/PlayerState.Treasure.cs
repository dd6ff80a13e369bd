// Stand-in for the game server's record of a role's treasure maps (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The treasure maps in use: the map stack's uniqueId, the Treasure row it leads to.</summary>
		public readonly Dictionary<string, int> treasures = new Dictionary<string, int>();
		/// <summary>The last number given to a map stack as its uniqueId.</summary>
		public int treasureSerial;
	}
}
