/*
 * Copies the ids string list both ways between the domain notify and its wire message. fillFrom
 * replaces the domain list with a copy, or with an empty list when the message has none. fillInto
 * appends to the message's existing list.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.goods.dto.PlayerGoodsExpiredNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PlayerGoodsExpiredNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.goods.dto.PlayerGoodsExpiredNotify target, PlayerGoodsExpiredNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.ids != null)
				{
					// The copy constructor gives the domain object its own list, so later changes
					// to the message list do not reach it.
					target.ids = new List<string>(source.ids);
				}
				else
				{
					target.ids = new List<string>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.goods.dto.PlayerGoodsExpiredNotify source, PlayerGoodsExpiredNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.ids != null)
				{
					// AddRange appends: a target already holding two ids ends up with those two
					// plus every source id.
					target.ids.AddRange(source.ids);
				}
			}
		}
	}
}
