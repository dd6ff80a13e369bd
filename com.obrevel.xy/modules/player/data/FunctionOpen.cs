/*
 * Gates a function by grade and plotId, with a close flag to switch it off. plot resolves plotId
 * to a Plot from DataCache on first read.
 */
using System;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.player.data
{
	public class FunctionOpen
	{
		public int id;
		public String description;
		public int grade;
		public int plotId;
		public String name;

		/// <summary>
		/// 是否暂时关闭此功能(设置此项为true以临时关闭对应功能)
		/// </summary>
		public bool close;

		private Plot _plot;

		public Plot plot
		{
			get
			{
				if (_plot != null)
				{
					return _plot;
				}
				_plot = DataCache.getDtoByCls<Plot>(plotId);
				return _plot;
			}

			set
			{
				_plot = value;
			}
		}
	}
}
