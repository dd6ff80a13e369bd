/*
 * Copies a goods record both ways between the domain object and its wire message. fillFrom reads
 * the message into the domain object and rebuilds items element by element through
 * ItemDtoConverter.fillFrom. fillInto writes the other way through ItemDtoConverter.fillInto. Both
 * reject a null source or target before writing anything.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.goods.dto.PlayerGoodsDto
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PlayerGoodsDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.goods.dto.PlayerGoodsDto target, PlayerGoodsDto source)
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
				target.receiveStatus = source.receiveStatus;
				// When the message list is null, target.items still ends up non-null, as a fresh
				// empty list.
				if (source.items != null)
				{
					List<global::com.obrevel.xy.modules.player.dto.ItemDto> list = new List<global::com.obrevel.xy.modules.player.dto.ItemDto>();
					// The new list is attached before it is filled, so if an element's conversion
					// throws, target.items holds only the elements converted so far.
					target.items = list;
					foreach (ItemDto cur in source.items)
					{
						global::com.obrevel.xy.modules.player.dto.ItemDto value = new global::com.obrevel.xy.modules.player.dto.ItemDto();
						ItemDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.items = new List<global::com.obrevel.xy.modules.player.dto.ItemDto>();
				}
				target.remainTime = source.remainTime;
				target.goodsId = source.goodsId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.goods.dto.PlayerGoodsDto source, PlayerGoodsDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null id is skipped, so the message keeps whatever id it already had.
				if (source.id != null)
				{
					target.id = source.id;
				}
				target.receiveStatus = source.receiveStatus;
				if (source.items != null)
				{
					// Elements are appended to target.items, which must not be null; a reused
					// message that already holds items keeps them ahead of the new ones.
					foreach (global::com.obrevel.xy.modules.player.dto.ItemDto cur in source.items)
					{
						ItemDto msg = new ItemDto();
						ItemDtoConverter.fillInto(cur, msg);
						target.items.Add(msg);
					}
				}
				target.remainTime = source.remainTime;
				target.goodsId = source.goodsId;
			}
		}
	}
}
