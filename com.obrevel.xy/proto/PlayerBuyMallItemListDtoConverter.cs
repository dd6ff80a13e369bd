/*
 * Converts PlayerBuyMallItemListDto between domain and protobuf forms, passing each item through
 * PlayerBuyMallItemDtoConverter and the inherited part through GeneralResponseConverter. The two
 * directions treat the list differently: fillFrom replaces the domain list with freshly built
 * elements, while fillInto appends new messages to whatever the target message already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.PlayerBuyMallItemListDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerBuyMallItemListDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerBuyMallItemListDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemListDto target, PlayerBuyMallItemListDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPlayerBuyMallItemListDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerBuyMallItemListDto);
				}
				if (source.items != null)
				{
					List<global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto> list = new List<global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto>();
					// The list is attached before the loop, so if an element throws, such as a
					// null item rejected by the nested fillFrom, the target keeps a partly filled
					// list.
					target.items = list;
					foreach (PlayerBuyMallItemDto cur in source.items)
					{
						global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto value = new global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto();
						PlayerBuyMallItemDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null wire list yields an empty domain list, so target.items is never null
					// afterwards.
					target.items = new List<global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemListDto source, PlayerBuyMallItemListDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPlayerBuyMallItemListDto == null)
				{
					target.parentPlayerBuyMallItemListDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerBuyMallItemListDto);
				if (source.items != null)
				{
					foreach (global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto cur in source.items)
					{
						PlayerBuyMallItemDto msg = new PlayerBuyMallItemDto();
						PlayerBuyMallItemDtoConverter.fillInto(cur, msg);
						// Appends without clearing: a target holding 2 messages that is given 3
						// items ends with 5.
						target.items.Add(msg);
					}
				}
			}
		}
	}
}
