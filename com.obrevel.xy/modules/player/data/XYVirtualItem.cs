/*
 * Extends VirtualItem with VirtualItemEnum int codes, from NONE (0) to SCORE (11), covering gold,
 * experience, copper, guild values, pact and more. The class adds no fields or methods of its own.
 */
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.data
{
	public class XYVirtualItem : VirtualItem
	{
		public const int VirtualItemEnum_NONE = 0;
		public const int VirtualItemEnum_GOLD = 1;
		public const int VirtualItemEnum_SLIVER = 2;
		public const int VirtualItemEnum_POINT = 3;
		public const int VirtualItemEnum_EXP = 4;
		public const int VirtualItemEnum_PETEXP = 5;
		public const int VirtualItemEnum_COPPER = 6;
		public const int VirtualItemEnum_GUILD_CONTRIBUTION = 7;
		public const int VirtualItemEnum_GUILD_ASSETS = 8;
		public const int VirtualItemEnum_PACT = 9;
		public const int VirtualItemEnum_LETTER = 10;
		public const int VirtualItemEnum_SCORE = 11;
	}
}
