/*
 * PropsParam with plotId, sceneId and float x, y and radius. The plot getter loads the Plot for
 * plotId from DataCache on first read and caches it.
 */
using com.obrevel.xy.modules.scene.data;


namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_35 : PropsParam
	{

		public int plotId;
		public int sceneId;
		public float x;
		public float y;
		public float radius;

		/* extend property */
		private Plot _plot;
		public Plot plot
		{
			get
			{
				if (_plot != null)
				{
					return _plot;
				}
				_plot = DataCache.getDtoByCls<Plot>(plotId) as Plot;
				return _plot;
			}
			set { this._plot = value; }
		}

	}
}
