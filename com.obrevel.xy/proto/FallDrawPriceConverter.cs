/*
 * Copies a draw price row between domain and wire forms after throwing on a null source or target.
 * The four integers are copied in both directions, and only memo is handled differently depending
 * on direction.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.FallDrawPrice
		/// to and from its wire message, field by field.
		/// </summary>
		public static class FallDrawPriceConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.FallDrawPrice target, FallDrawPrice source)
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
				target.type = source.type;
				target.times = source.times;
				target.gold = source.gold;
				target.memo = source.memo;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.FallDrawPrice source, FallDrawPrice target)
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
				target.type = source.type;
				target.times = source.times;
				target.gold = source.gold;
				// A null memo is not written into the message, so a reused message keeps its old
				// memo, while fillFrom copies a null memo straight across.
				if (source.memo != null)
				{
					target.memo = source.memo;
				}
			}
		}
	}
}
