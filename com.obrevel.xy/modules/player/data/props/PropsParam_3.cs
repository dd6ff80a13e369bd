/*
 * PropsParam with rate, round and buffId. The alias avoids clashing with System.Buffer. The buff
 * getter loads the Buffer from DataCache and caches it.
 */
using System;
using com.obrevel.xy.modules.buff.data;
using Buffer = com.obrevel.xy.modules.buff.data.Buffer;


namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_3 : PropsParam
	{
		public int rate;
		public int round;

		public int buffId;

		/* extend property */
		private Buffer _buff;
		public Buffer buff
		{
			get
			{
				if (_buff != null)
				{
					return _buff;
				}
				_buff = DataCache.getDtoByCls<Buffer>(buffId) as Buffer;
				return _buff;
			}
			set { this._buff = value; }
		}

	}
}
