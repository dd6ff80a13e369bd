/*
 * Extends RealItem with a tab type, use scope, batch-use flag, quality and a level range. The
 * ItemType (0–5), UseScope (0–2) and ItemQuality (0–6) constants are plain ints, so nothing
 * restricts useScope or quality to them.
 */
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// 道具(XY)
	/// </summary>
	public class XYItem : RealItem
	{

		/* constants */
		public const int ItemType_Equipment = 0;
		public const int ItemType_Medicine = 1;
		public const int ItemType_Material = 2;
		public const int ItemType_Props = 3;
		public const int ItemType_Gem = 4;
		public const int ItemType_Dress = 5;
		public const int UseScope_No = 0;
		public const int UseScope_Backpack = 1;
		public const int UseScope_Game = 2;
		public const int ItemQuality_No = 0;
		public const int ItemQuality_White = 1;
		public const int ItemQuality_Green = 2;
		public const int ItemQuality_Blue = 3;
		public const int ItemQuality_Purple = 4;
		public const int ItemQuality_Orange = 5;
		public const int ItemQuality_Red = 6;


		public int tabType;
		/// <summary>
		/// 使用范围 </summary>
		public int useScope;
		public bool batchUseable;
		/// <summary>
		/// 品质 </summary>
		public int quality;
		/// <summary>
		/// Both level bounds default to zero, and this class does not check that the lower limit
		/// stays at or below the upper limit.
		/// </summary>
		public int levelLowerLimit;
		public int levelUpperLimit;
	}
}
