/*
 * Answers a mall purchase with the item id and count, serverResidue and residueSaleSeconds. The
 * MallItem record is loaded from DataCache by mallItemId on first read.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerBuyMallItemDto : cn.gecko.broadcast.GeneralResponse
	{
		public int mallItemId;

		public int mallItemCount;

		public int serverResidue;

		public long residueSaleSeconds;

		private com.obrevel.xy.modules.player.data.MallItem _mallItem;

		public com.obrevel.xy.modules.player.data.MallItem mallItem
		{
			get
			{
				if (_mallItem != null)
				{
					return _mallItem;
				}
				_mallItem = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.MallItem>(mallItemId);
				return _mallItem;
			}
			set
			{
				_mallItem = value;
			}
		}
	}
}
