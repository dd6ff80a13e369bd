/*
 * Copies the six tab fields between the domain Tab and its wire message: fillFrom writes wire
 * values into the domain object, and fillInto writes domain values into the wire message.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Tab
		/// to and from its wire message, field by field.
		/// </summary>
		public static class TabConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Tab target, Tab source)
			{
				// Both arguments are checked before any field is written, so a null argument
				// leaves the other object untouched.
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.tagId = source.tagId;
				target.name = source.name;
				target.type = source.type;
				target.order = source.order;
				target.key = source.key;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.Tab source, Tab target)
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
				target.tagId = source.tagId;
				// Null strings are skipped, so the wire message keeps any name it already had;
				// fillFrom instead copies nulls through.
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.type = source.type;
				target.order = source.order;
				if (source.key != null)
				{
					target.key = source.key;
				}
			}
		}
	}
}
