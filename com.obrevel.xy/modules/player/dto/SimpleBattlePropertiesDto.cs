/*
 * Holds a small set of battle stats as plain int fields, with no lookups or derived values.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Reduced set of battle stats.
	/// </summary>
	public class SimpleBattlePropertiesDto : cn.gecko.broadcast.GeneralResponse
	{
		public int maxHp;

		/// <summary>
		/// Current mana, sent next to maxMp.
		/// </summary>
		public int mp;

		public int maxMp;

		public int actionSpeed;

		public int phyAttack;

		public int phyDefense;

		public int magicAttack;

		public int magicDefense;

		public int treatment;
	}
}
