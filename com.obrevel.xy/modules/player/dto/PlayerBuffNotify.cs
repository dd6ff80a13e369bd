/*
 * Describes a buff change whose opType is 1 for add or update and 2 for remove, with remainTime
 * and effect. The Buffer record comes from DataCache by buffId and is cached once found.
 */
using System;


namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerBuffNotify
	{
		public const int PlayerBuffOpType_Unknown = 0;

		public const int PlayerBuffOpType_AddOrUpdate = 1;

		public const int PlayerBuffOpType_Remove = 2;

		public long remainTime;

		public int buffId;

		public int opType;

		public int effect;

		private com.obrevel.xy.modules.buff.data.Buffer _buff;

		public com.obrevel.xy.modules.buff.data.Buffer buff
		{
			get
			{
				if (_buff != null)
				{
					return _buff;
				}
				_buff = DataCache.getDtoByCls<com.obrevel.xy.modules.buff.data.Buffer>(buffId);
				return _buff;
			}
			set
			{
				_buff = value;
			}
		}
	}
}
