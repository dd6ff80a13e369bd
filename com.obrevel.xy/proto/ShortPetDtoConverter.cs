/*
 * Copies a ShortPetDto between the domain object and its wire message. The nested battle
 * properties go through BattlePropertiesDtoConverter in the matching direction.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.dto.ShortPetDto
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ShortPetDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.ShortPetDto target, ShortPetDto source)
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
				target.grade = source.grade;
				target.exp = source.exp;
				target.power = source.power;
				target.agility = source.agility;
				target.intelligence = source.intelligence;
				target.endurance = source.endurance;
				target.spirit = source.spirit;
				// The nested object is built and filled before it is assigned, so a throw during
				// the fill leaves target.bpDto unchanged. A null bpDto also leaves the target's
				// existing value in place rather than clearing it.
				if (source.bpDto != null)
				{
					global::com.obrevel.xy.modules.player.dto.BattlePropertiesDto value = new global::com.obrevel.xy.modules.player.dto.BattlePropertiesDto();
					BattlePropertiesDtoConverter.fillFrom(value, source.bpDto);
					target.bpDto = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.ShortPetDto source, ShortPetDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Unlike fillFrom, a null id is skipped here, so the message keeps any id it
				// already had.
				if (source.id != null)
				{
					target.id = source.id;
				}
				target.grade = source.grade;
				target.exp = source.exp;
				target.power = source.power;
				target.agility = source.agility;
				target.intelligence = source.intelligence;
				target.endurance = source.endurance;
				target.spirit = source.spirit;
				// Same pattern in reverse: a fresh BattlePropertiesDto message is packed from the
				// domain value, and a null bpDto leaves the message's field as it was.
				if (source.bpDto != null)
				{
					BattlePropertiesDto msg = new BattlePropertiesDto();
					BattlePropertiesDtoConverter.fillInto(source.bpDto, msg);
					target.bpDto = msg;
				}
			}
		}
	}
}
