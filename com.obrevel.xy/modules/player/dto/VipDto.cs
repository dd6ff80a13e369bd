/*
 * Carries a player's VIP id and resolves it to the Vip config entry on the first read of vip.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// VIP record; vip resolves vipId lazily.
	/// </summary>
	public class VipDto : cn.gecko.broadcast.GeneralResponse
	{
		public int vipId;

		public string playerId;

		private com.obrevel.xy.modules.player.data.Vip _vip;

		public com.obrevel.xy.modules.player.data.Vip vip
		{
			get
			{
				// A null lookup is not kept, so an unknown vipId is looked up again on every read.
				if (_vip != null)
				{
					return _vip;
				}
				_vip = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Vip>(vipId);
				return _vip;
			}
			set
			{
				_vip = value;
			}
		}
	}
}
