/*
 * Copies a skill series between its domain object and its wire message. fillFrom gives the object
 * new list copies. fillInto appends to the message's existing lists and keeps the message's name
 * when the source name is null.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.SkillSeries
		/// to and from its wire message, field by field.
		/// </summary>
		public static class SkillSeriesConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.SkillSeries target, SkillSeries source)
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
				if (source.skillId != null)
				{
					// A new list is built, so the object and the message never share one list. A
					// null list in the message becomes an empty list.
					target.skillId = new List<int>(source.skillId);
				}
				else
				{
					target.skillId = new List<int>();
				}
				if (source.skillPoint != null)
				{
					target.skillPoint = new List<int>(source.skillPoint);
				}
				else
				{
					target.skillPoint = new List<int>();
				}
				target.name = source.name;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.SkillSeries source, SkillSeries target)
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
				// AddRange appends, so writing the same source twice into one message doubles its
				// entries: [1,2] becomes [1,2,1,2]. Use a fresh message for an exact copy.
				if (source.skillId != null)
				{
					// No null check is made on the message's list; it relies on the field
					// initializers.
					target.skillId.AddRange(source.skillId);
				}
				if (source.skillPoint != null)
				{
					target.skillPoint.AddRange(source.skillPoint);
				}
				if (source.name != null)
				{
					target.name = source.name;
				}
			}
		}
	}
}
