/*
 * Copies the id and point ints between the domain PointReset and its wire message. Both directions
 * are plain assignments, so values pass through unchanged and a second call simply overwrites the
 * first. The only failure is a null source or target, and source is checked first.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.PointReset
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PointResetConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.PointReset target, PointReset source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.point = source.point;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.PointReset source, PointReset target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.point = source.point;
			}
		}
	}
}
