/*
 * Copies a holy-tree event between the module object and its wire message. The two directions
 * handle the item lists differently: fillFrom replaces the module lists with fresh copies, and
 * fillInto appends to the lists the wire target already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.guild.data.HolyTreeEvent
		/// to and from its wire message, field by field.
		/// </summary>
		public static class HolyTreeEventConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.guild.data.HolyTreeEvent target, HolyTreeEvent source)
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
				target.eventType = source.eventType;
				target.rate = source.rate;
				target.channel = source.channel;
				target.notice = source.notice;
				// Copying into a new List means later changes to the wire message's list do not
				// show in the module object. A null source list becomes an empty list, so
				// target.itemId is never null afterwards.
				if (source.itemId != null)
				{
					target.itemId = new List<int>(source.itemId);
				}
				else
				{
					target.itemId = new List<int>();
				}
				if (source.itemCount != null)
				{
					target.itemCount = new List<int>(source.itemCount);
				}
				else
				{
					target.itemCount = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.guild.data.HolyTreeEvent source, HolyTreeEvent target)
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
				target.eventType = source.eventType;
				target.rate = source.rate;
				target.channel = source.channel;
				if (source.notice != null)
				{
					target.notice = source.notice;
				}
				// AddRange appends rather than replaces: a target holding [1] given source [2, 3]
				// ends with [1, 2, 3]. Calling fillInto twice on one target therefore doubles the
				// entries. The target's list must be non-null; the wire class starts it as an
				// empty list.
				if (source.itemId != null)
				{
					target.itemId.AddRange(source.itemId);
				}
				if (source.itemCount != null)
				{
					target.itemCount.AddRange(source.itemCount);
				}
			}
		}
	}
}
