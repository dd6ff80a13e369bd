/*
 * Converts PlayerDressDto, which holds only a list of DressDto plus inherited fields, between
 * domain and protobuf forms. Elements go through DressDtoConverter and the inherited part through
 * GeneralResponseConverter. fillFrom builds a new domain list, while fillInto appends to the
 * message's existing list, so a message filled twice holds every dress entry twice.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.PlayerDressDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerDressDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerDressDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.PlayerDressDto target, PlayerDressDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Skipped when the message lacks a parent block, which keeps the target's
				// inherited values.
				if (source.parentPlayerDressDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerDressDto);
				}
				if (source.dress != null)
				{
					List<global::com.obrevel.xy.modules.player.dto.DressDto> list = new List<global::com.obrevel.xy.modules.player.dto.DressDto>();
					target.dress = list;
					foreach (DressDto cur in source.dress)
					{
						global::com.obrevel.xy.modules.player.dto.DressDto value = new global::com.obrevel.xy.modules.player.dto.DressDto();
						DressDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null list on the wire maps to an empty domain list rather than null.
					target.dress = new List<global::com.obrevel.xy.modules.player.dto.DressDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.PlayerDressDto source, PlayerDressDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPlayerDressDto == null)
				{
					target.parentPlayerDressDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerDressDto);
				if (source.dress != null)
				{
					foreach (global::com.obrevel.xy.modules.player.dto.DressDto cur in source.dress)
					{
						// A new message per entry keeps the entries independent. target.dress must
						// be non-null, which a new message's field initializer ensures.
						DressDto msg = new DressDto();
						DressDtoConverter.fillInto(cur, msg);
						target.dress.Add(msg);
					}
				}
			}
		}
	}
}
