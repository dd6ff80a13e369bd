/*
 * Groups an equipment piece's enhancement state: the extra property and embedded gem lists, the
 * star and refine counters, the hole count and nimbus. The EquipmentStar record is loaded lazily
 * by starId.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class EquipmentExtraDto : cn.gecko.broadcast.GeneralResponse
	{
		/// <summary>
		/// This list is not initialized here, so it stays null unless whoever builds the object
		/// fills it.
		/// </summary>
		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.ExtraPropertyDto> extraPropertyList;

		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EmbedGemProertyDto> embedGemList;

		public int starId;

		public int highStar;

		public int lowStar;

		public int holeCount;

		public int refineCount;

		public int nimbus;

		private com.obrevel.xy.modules.player.data.EquipmentStar _star;

		public com.obrevel.xy.modules.player.data.EquipmentStar star
		{
			get
			{
				if (_star != null)
				{
					return _star;
				}
				_star = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.EquipmentStar>(starId);
				return _star;
			}
			set
			{
				_star = value;
			}
		}
	}
}
