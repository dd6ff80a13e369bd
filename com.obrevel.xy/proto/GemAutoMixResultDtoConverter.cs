/*
 * Converts a gem auto-mix result between the module DTO and its protobuf message in both
 * directions. fillFrom reads the message: it copies base fields only when the parent part is
 * present, rebuilds the item list and copies the scalars as they are. fillInto writes the message:
 * it always fills the parent part, appends converted items to the message's list and skips a null
 * error text.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentGemAutoMixResultDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class GemAutoMixResultDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto target, GemAutoMixResultDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent part, the target's base fields keep their previous values.
				if (source.parentGemAutoMixResultDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGemAutoMixResultDto);
				}
				// target.items is always replaced by a new list, which is empty when the wire list
				// is null, so old entries are dropped.
				if (source.items != null)
				{
					List<global::com.obrevel.xy.modules.player.dto.ItemDto> list = new List<global::com.obrevel.xy.modules.player.dto.ItemDto>();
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
				target.successTimes = source.successTimes;
				target.failTimes = source.failTimes;
				target.silverConsume = source.silverConsume;
				target.errorMsg = source.errorMsg;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto source, GemAutoMixResultDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentGemAutoMixResultDto == null)
				{
					target.parentGemAutoMixResultDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGemAutoMixResultDto);
				// Items are appended to the list the message already holds, so a target that
				// already has 2 entries ends with 2 plus the source count.
				if (source.items != null)
				{
					foreach (global::com.obrevel.xy.modules.player.dto.ItemDto cur in source.items)
					{
						ItemDto msg = new ItemDto();
						ItemDtoConverter.fillInto(cur, msg);
						target.items.Add(msg);
					}
				}
				target.successTimes = source.successTimes;
				target.failTimes = source.failTimes;
				target.silverConsume = source.silverConsume;
				// A null error text leaves the message field unchanged instead of overwriting it.
				if (source.errorMsg != null)
				{
					target.errorMsg = source.errorMsg;
				}
			}
		}
	}
}
