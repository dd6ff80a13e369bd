/*
 * Copies six integer attributes between the domain PetQualificationDto and its protobuf message:
 * fillFrom reads the message, and fillInto writes it. Both methods throw ArgumentNullException on
 * a null argument, testing source before target. Neither returns anything, so the caller creates
 * and supplies both objects.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.dto.PetQualificationDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPetQualificationDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PetQualificationDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.PetQualificationDto target, PetQualificationDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// With no parent block in the message, the target's inherited fields keep their
				// old values, while the six scalars below are still overwritten.
				if (source.parentPetQualificationDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPetQualificationDto);
				}
				target.nature = source.nature;
				target.power = source.power;
				target.agility = source.agility;
				target.intelligence = source.intelligence;
				target.endurance = source.endurance;
				target.spirit = source.spirit;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.PetQualificationDto source, PetQualificationDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Filling in the parent first means GeneralResponseConverter never receives null,
				// even on a freshly created message.
				if (target.parentPetQualificationDto == null)
				{
					target.parentPetQualificationDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPetQualificationDto);
				target.nature = source.nature;
				target.power = source.power;
				target.agility = source.agility;
				target.intelligence = source.intelligence;
				target.endurance = source.endurance;
				target.spirit = source.spirit;
			}
		}
	}
}
