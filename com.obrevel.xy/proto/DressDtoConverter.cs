/*
 * Moves a dress record between the domain object and its protobuf message in either direction.
 * Each method throws on a null source or target before copying anything. fillFrom reads an
 * existing message into an existing domain object. fillInto writes the domain object into an
 * existing message, handing the inherited part to GeneralResponseConverter before copying the four
 * own fields.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.DressDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentDressDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class DressDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.DressDto target, DressDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message without a parent part leaves the target's inherited fields as they
				// were instead of resetting them.
				if (source.parentDressDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentDressDto);
				}
				target.uniqueId = source.uniqueId;
				target.dressPropId = source.dressPropId;
				target.part = source.part;
				target.expireAt = source.expireAt;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.DressDto source, DressDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentDressDto == null)
				{
					target.parentDressDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentDressDto);
				// A null uniqueId is skipped, so the message keeps whatever it held, whereas
				// fillFrom copies a null across.
				if (source.uniqueId != null)
				{
					target.uniqueId = source.uniqueId;
				}
				target.dressPropId = source.dressPropId;
				target.part = source.part;
				target.expireAt = source.expireAt;
			}
		}
	}
}
