/*
 * Describes a gem set into equipment at a position, along with its extra property. The Gem record
 * is resolved from DataCache by gemId on first read and cached once found.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class EmbedGemProertyDto
	{
		public com.obrevel.xy.modules.player.dto.ExtraPropertyDto extraProperty;

		public int gemId;

		public int position;

		private com.obrevel.xy.modules.player.data.Gem _gem;

		public com.obrevel.xy.modules.player.data.Gem gem
		{
			get
			{
				if (_gem != null)
				{
					return _gem;
				}
				_gem = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Gem>(gemId);
				return _gem;
			}
			set
			{
				_gem = value;
			}
		}
	}
}
