// Stand-in for the game server's player records (not the real server): the guild the role belongs to, its waterings of the holy tree.
namespace GameServer
{
	public partial class PlayerState
	{
		public string guildId;
		/// <summary>Waterings of the guild's holy tree used today.</summary>
		public int treeWatered;
		/// <summary>The holy tree's fruit the role may pick.</summary>
		public int treeFruit;
	}
}
