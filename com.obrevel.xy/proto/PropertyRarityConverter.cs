/*
 * Copies id and the float bounds min and max between the domain PropertyRarity and its wire
 * message. Both directions are the same field assignments with no check on the values, so min and
 * max arrive exactly as sent, in whatever order. A null source or target throws
 * ArgumentNullException before anything is written.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.PropertyRarity
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PropertyRarityConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.PropertyRarity target, PropertyRarity source)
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
				target.min = source.min;
				target.max = source.max;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.PropertyRarity source, PropertyRarity target)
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
				target.min = source.min;
				target.max = source.max;
			}
		}
	}
}
