/*
 * Copies a helper tip row between the module object and its wire message. fillFrom copies all
 * eight fields as they are, nulls included. fillInto copies the value fields always, but copies
 * each of the three strings only when it is non-null.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.LittleHelper
		/// to and from its wire message, field by field.
		/// </summary>
		public static class LittleHelperConverter
		{
			/// <summary>
			/// Plain assignments of strings and value types, so a null subject, description or tip
			/// in the wire message becomes null in the module object.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.LittleHelper target, LittleHelper source)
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
				target.subject = source.subject;
				target.grade = source.grade;
				target.type = source.type;
				target.force = source.force;
				target.times = source.times;
				target.description = source.description;
				target.tip = source.tip;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.LittleHelper source, LittleHelper target)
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
				// Null strings are skipped, so a wire target reused across calls keeps the
				// previous subject, description or tip where the new source has null.
				if (source.subject != null)
				{
					target.subject = source.subject;
				}
				target.grade = source.grade;
				target.type = source.type;
				target.force = source.force;
				target.times = source.times;
				if (source.description != null)
				{
					target.description = source.description;
				}
				if (source.tip != null)
				{
					target.tip = source.tip;
				}
			}
		}
	}
}
