/*
 * Copies a RandomShopItemDto's two integers between the domain object and its wire message. Both
 * directions copy both fields unconditionally, so the pair is symmetric.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.RandomShopItemDto
		/// to and from its wire message, field by field.
		/// </summary>
		public static class RandomShopItemDtoConverter
		{
			/// <summary>
			/// Checks source before target, so when both are null the exception carries the source
			/// text; then it overwrites both fields.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.RandomShopItemDto target, RandomShopItemDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.shopItemId = source.shopItemId;
				target.remainBuyTimes = source.remainBuyTimes;
			}

			/// <summary>
			/// Makes the same two assignments in the other direction; nothing is skipped here,
			/// unlike the string handling in the Race converter.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.dto.RandomShopItemDto source, RandomShopItemDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.shopItemId = source.shopItemId;
				target.remainBuyTimes = source.remainBuyTimes;
			}
		}
	}
}
