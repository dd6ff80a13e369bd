/*
 * Wraps a props id and resolves it to a Props record through DataCache.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class PropsDto
	{
		public int id;

		private com.obrevel.xy.modules.player.data.Props _props;

		public com.obrevel.xy.modules.player.data.Props props
		{
			get
			{
				if (_props != null)
				{
					return _props;
				}
				// The row is fetched as GeneralItem and kept only when it is Props, so an id of
				// another item kind returns null. That null is not cached.
				cn.gecko.player.data.GeneralItem generalItem = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(id);
				if (generalItem == null)
				{
					_props = null;
				}
				else
				{
					if (generalItem is com.obrevel.xy.modules.player.data.Props)
					{
						_props = generalItem is com.obrevel.xy.modules.player.data.Props ? (com.obrevel.xy.modules.player.data.Props)generalItem : null;
					}
				}
				return _props;
			}
			set
			{
				_props = value;
			}
		}
	}
}
