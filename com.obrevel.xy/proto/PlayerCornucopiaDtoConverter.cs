/*
 * Converts PlayerCornucopiaDto, a long createPLayerTimes plus a list of body entries, between
 * domain and protobuf forms. Each body goes through PlayerCornucopiaBodyDtoConverter, so
 * conversion nests two levels, with GeneralResponseConverter handling inherited fields at each
 * level. fillFrom replaces the domain list and fillInto appends to the message's list. Both throw
 * ArgumentNullException for a null argument.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerCornucopiaDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerCornucopiaDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaDto target, PlayerCornucopiaDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A missing parent block leaves the target's inherited fields untouched.
				if (source.parentPlayerCornucopiaDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerCornucopiaDto);
				}
				target.createPLayerTimes = source.createPLayerTimes;
				if (source.bodyDto != null)
				{
					// The list is assigned before the loop, so an exception from one body, for
					// example a null element, leaves a partial list on the target.
					List<global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto> list = new List<global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto>();
					target.bodyDto = list;
					foreach (PlayerCornucopiaBodyDto cur in source.bodyDto)
					{
						global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto value = new global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto();
						PlayerCornucopiaBodyDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.bodyDto = new List<global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaDto source, PlayerCornucopiaDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPlayerCornucopiaDto == null)
				{
					target.parentPlayerCornucopiaDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerCornucopiaDto);
				target.createPLayerTimes = source.createPLayerTimes;
				if (source.bodyDto != null)
				{
					foreach (global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto cur in source.bodyDto)
					{
						// A fresh body message starts with empty int lists, so the nested AddRange
						// calls copy exactly the domain values instead of adding to old ones.
						PlayerCornucopiaBodyDto msg = new PlayerCornucopiaBodyDto();
						PlayerCornucopiaBodyDtoConverter.fillInto(cur, msg);
						target.bodyDto.Add(msg);
					}
				}
			}
		}
	}
}
