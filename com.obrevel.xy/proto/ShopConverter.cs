/*
 * Copies a Shop between the domain object and its wire message. The strings and the relationShopId
 * list are handled differently for null depending on the direction.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Shop
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ShopConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Shop target, Shop source)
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
				target.name = source.name;
				target.description = source.description;
				target.expandCurrencyId = source.expandCurrencyId;
				target.itemCountLimit = source.itemCountLimit;
				target.refreshPeriod = source.refreshPeriod;
				target.refreshGold = source.refreshGold;
				// fillFrom always gives the domain object its own new list. That list is built
				// from the message's list, or left empty when the message's list is null, so later
				// edits to one list never reach the other.
				if (source.relationShopId != null)
				{
					target.relationShopId = new List<int>(source.relationShopId);
				}
				else
				{
					target.relationShopId = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.Shop source, Shop target)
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
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.expandCurrencyId = source.expandCurrencyId;
				target.itemCountLimit = source.itemCountLimit;
				target.refreshPeriod = source.refreshPeriod;
				target.refreshGold = source.refreshGold;
				// This appends to the message's existing list instead of replacing it. A fresh
				// message starts with an empty list, so [3, 7] becomes [3, 7], but filling the
				// same message twice gives [3, 7, 3, 7].
				if (source.relationShopId != null)
				{
					target.relationShopId.AddRange(source.relationShopId);
				}
			}
		}
	}
}
