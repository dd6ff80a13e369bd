/*
 * Price row pairing a draw type and times count with a gold cost and memo text.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class FallDrawPrice
	{
		public int id;
		/// <summary>
		/// 1、掷骰子
		/// 2、包收费
		/// </summary>
		public int type;
		public int times;
		public int gold;
		public String memo;
	}
}
