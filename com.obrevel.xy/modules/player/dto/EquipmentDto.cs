/*
 * Describes one owned equipment piece by uniqueId, with its enhancement details in
 * equipmentExtraDto. Its Equipment config is found through DataCache by equipmentId.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class EquipmentDto : cn.gecko.broadcast.GeneralResponse
	{
		public string uniqueId;

		public com.obrevel.xy.modules.player.dto.EquipmentExtraDto equipmentExtraDto;

		public int equipmentId;

		private com.obrevel.xy.modules.player.data.Equipment _equipment;

		public com.obrevel.xy.modules.player.data.Equipment equipment
		{
			get
			{
				if (_equipment != null)
				{
					return _equipment;
				}
				// The row is fetched as GeneralItem and kept only if it is an Equipment. A missing
				// or other-typed id returns null and is retried on every read. Assigning through
				// the setter replaces the looked-up value.
				cn.gecko.player.data.GeneralItem generalItem = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(equipmentId);
				if (generalItem == null)
				{
					_equipment = null;
				}
				else
				{
					if (generalItem is com.obrevel.xy.modules.player.data.Equipment)
					{
						_equipment = generalItem is com.obrevel.xy.modules.player.data.Equipment ? (com.obrevel.xy.modules.player.data.Equipment)generalItem : null;
					}
				}
				return _equipment;
			}
			set
			{
				_equipment = value;
			}
		}
	}
}
