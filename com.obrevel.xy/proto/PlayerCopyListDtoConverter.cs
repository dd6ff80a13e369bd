/*
 * Converts PlayerCopyListDto, an int keepCopyId plus a list of PlayerSimpleCopyDto, between domain
 * and protobuf forms. Each element goes through PlayerSimpleCopyDtoConverter and the inherited
 * part through GeneralResponseConverter. fillFrom rebuilds the domain list from scratch, whereas
 * fillInto appends to the message's existing list, so reusing one message for two calls doubles
 * its entries. Null arguments raise ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.copy.dto.PlayerCopyListDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerCopyListDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerCopyListDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.copy.dto.PlayerCopyListDto target, PlayerCopyListDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPlayerCopyListDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerCopyListDto);
				}
				target.keepCopyId = source.keepCopyId;
				if (source.copys != null)
				{
					// Each wire element becomes a new domain object. The list is assigned before
					// the loop, so a failing element leaves target.copys partly filled.
					List<global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto> list = new List<global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto>();
					target.copys = list;
					foreach (PlayerSimpleCopyDto cur in source.copys)
					{
						global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto value = new global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto();
						PlayerSimpleCopyDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null wire list still leaves the domain object with an empty, non-null
					// list.
					target.copys = new List<global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.copy.dto.PlayerCopyListDto source, PlayerCopyListDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPlayerCopyListDto == null)
				{
					target.parentPlayerCopyListDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerCopyListDto);
				target.keepCopyId = source.keepCopyId;
				if (source.copys != null)
				{
					foreach (global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto cur in source.copys)
					{
						PlayerSimpleCopyDto msg = new PlayerSimpleCopyDto();
						PlayerSimpleCopyDtoConverter.fillInto(cur, msg);
						// target.copys must be non-null here; a new message's field initializer
						// supplies an empty list.
						target.copys.Add(msg);
					}
				}
			}
		}
	}
}
