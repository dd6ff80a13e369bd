/*
 * Reports a title being added (1), updated (2) or removed (3) for a player, with the op held in
 * otType. The Title record is resolved by titleId on first read.
 */
using com.obrevel.xy.modules.player.data.title;

namespace com.obrevel.xy.modules.player.dto
{
	public class TitleNotify
	{
		public const int TitleNotifyOpType_Unknown = 0;

		public const int TitleNotifyOpType_Add = 1;

		public const int TitleNotifyOpType_Update = 2;

		public const int TitleNotifyOpType_Remove = 3;

		public int otType;

		public int titleId;

		public string playerId;

		private com.obrevel.xy.modules.player.data.title.Title _title;

		public com.obrevel.xy.modules.player.data.title.Title title
		{
			get
			{
				if (_title != null)
				{
					return _title;
				}
				_title = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.title.Title>(titleId);
				return _title;
			}
			set
			{
				_title = value;
			}
		}
	}
}
