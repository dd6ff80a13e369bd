/*
 * Pairs a property id with its effect value. The XYProperty record is resolved from DataCache by
 * id on first read and cached once it is non-null.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class ExtraPropertyDto
	{
		public int id;

		public int effect;

		private com.obrevel.xy.modules.player.data.XYProperty _property;

		public com.obrevel.xy.modules.player.data.XYProperty property
		{
			get
			{
				if (_property != null)
				{
					return _property;
				}
				_property = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.XYProperty>(id);
				return _property;
			}
			set
			{
				_property = value;
			}
		}
	}
}
