/*
 * Describes one owned dress item: its uniqueId, slot part and expireAt. Its DressProp config is
 * resolved from DataCache by dressPropId.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class DressDto : cn.gecko.broadcast.GeneralResponse
	{
		public string uniqueId;

		public int dressPropId;

		public int part;

		public long expireAt;

		private com.obrevel.xy.modules.player.data.DressProp _dressProp;

		public com.obrevel.xy.modules.player.data.DressProp dressProp
		{
			get
			{
				if (_dressProp != null)
				{
					return _dressProp;
				}
				// The row is read as GeneralItem and then narrowed, so an id for a non-dress item
				// yields null instead of a cast error. A null result is not stored and is looked
				// up again on the next read.
				cn.gecko.player.data.GeneralItem generalItem = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(dressPropId);
				if (generalItem == null)
				{
					_dressProp = null;
				}
				else
				{
					if (generalItem is com.obrevel.xy.modules.player.data.DressProp)
					{
						_dressProp = generalItem is com.obrevel.xy.modules.player.data.DressProp ? (com.obrevel.xy.modules.player.data.DressProp)generalItem : null;
					}
				}
				return _dressProp;
			}
			set
			{
				_dressProp = value;
			}
		}
	}
}
