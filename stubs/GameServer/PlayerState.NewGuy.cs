// Stand-in for the game server's record of a role's new-guy benefits (not the real server).
using System;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>When the role first entered the world (the new-guy days and the cornucopia's time run from it).</summary>
		public DateTime? entered;
		/// <summary>Stamina takes used, and when the last was taken; gold takes used, and the day of the last.</summary>
		public int newGuyPointTaken;
		public DateTime newGuyPointAt;
		public int newGuyGoldTaken;
		public DateTime newGuyGoldDay;

		public DateTime Entered()
		{
			if (entered == null) entered = DateTime.UtcNow;
			return entered.Value;
		}
	}
}
