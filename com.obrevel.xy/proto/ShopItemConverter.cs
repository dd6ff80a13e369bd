/*
 * Copies a ShopItem's ten fields between the domain object and its wire message, making the same
 * assignments in both directions.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.ShopItem
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ShopItemConverter
		{
			/// <summary>
			/// Rejects a null source or target with ArgumentNullException before touching anything.
			/// It then overwrites every field, so no earlier target value survives.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.ShopItem target, ShopItem source)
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
				target.shopId = source.shopId;
				target.itemId = source.itemId;
				target.silver = source.silver;
				target.gold = source.gold;
				target.sell = source.sell;
				target.copper = source.copper;
				target.guildContribution = source.guildContribution;
				target.letter = source.letter;
				target.stairId = source.stairId;
			}

			/// <summary>
			/// No field is null-checked in this direction either, so every value replaces what the
			/// message held. This differs from the Shop and Skill converters, which skip null
			/// strings.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.data.ShopItem source, ShopItem target)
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
				target.shopId = source.shopId;
				target.itemId = source.itemId;
				target.silver = source.silver;
				target.gold = source.gold;
				target.sell = source.sell;
				target.copper = source.copper;
				target.guildContribution = source.guildContribution;
				target.letter = source.letter;
				target.stairId = source.stairId;
			}
		}
	}
}
