/*
 * Copies pet and equipment data between two parallel sets of classes: the message classes in
 * com.obrevel.xy.proto and the module classes under pet.dto, player.dto and player.data. Each
 * nested static converter has a fillFrom that reads a message into a module object and a fillInto
 * that writes a module object into a message. Converters call one another for nested objects, list
 * elements and the parent parts that hold base-type fields. Both directions throw
 * ArgumentNullException when either argument is null, but they treat collections differently:
 * fillFrom replaces each target list with a fresh copy, while fillInto appends to the lists the
 * target message already holds. The caller supplies both objects, and the converters declare no
 * fields of their own.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.proto{
public partial class ProtobufConverterNet
{
	/// <summary>
	/// Converts the delete notification, whose only field is a list of pet id strings.
	/// </summary>
	public static class PetDeleteNotifyConverter {
	/// <summary>
	/// The argument order is target first and source second, the reverse of fillInto. Source is
	/// checked before target, and both checks run before target is touched, so a null argument
	/// leaves target unchanged.
	/// </summary>
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.PetDeleteNotify target, com.obrevel.xy.proto.PetDeleteNotify source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// A non-null source list is copied element by element into a new list, so adding to or
		// removing from the message's list afterwards does not affect target. A null source list
		// yields an empty list rather than null, so target.arrPetIds is never null after this
		// call.
		if (source.arrPetIds != null) {
			System.Collections.Generic.List<System.String> list = new System.Collections.Generic.List<System.String>();
			// The list is attached to target before it is filled, so if enumeration throws
			// partway, target keeps the partly filled list.
			target.arrPetIds = list;
			foreach (System.String _item in source.arrPetIds) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.String> defaultValue = new System.Collections.Generic.List<System.String>();
			target.arrPetIds = defaultValue;
		}
	}
	/// <summary>
	/// Appends the source ids to target.arrPetIds instead of replacing it, so that list must
	/// already exist on the message. Calling this twice on the same message doubles the entries:
	/// with two ids in source and one already in target, target ends with three. A null source list
	/// adds nothing.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.PetDeleteNotify source, com.obrevel.xy.proto.PetDeleteNotify target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		if (source.arrPetIds != null) {
			foreach (System.String _item in source.arrPetIds) {
				target.arrPetIds.Add (_item);
			}
		}
	}

}

/// <summary>
/// Converts the full pet record. Its GeneralResponse parent part and its battle properties, skill,
/// equipment and simple battle property sub-objects are delegated to the matching converters, and
/// all other fields are plain copies.
/// </summary>
public static class PetDtoConverter {
	/// <summary>
	/// Scalars are assigned without condition, so a null name or id in the message becomes null in
	/// target. Nested objects are built fresh only when they are present in source.
	/// </summary>
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.PetDto target, com.obrevel.xy.proto.PetDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// The message keeps these fields in a separate parentPetDto object, and the whole target
		// is passed to GeneralResponseConverter so that it can write them. When parentPetDto is
		// null, those fields keep whatever target already held.
		if (source.parentPetDto != null) {
			com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom (target, source.parentPetDto);
		}
		target.id = source.id;
		target.petId = source.petId;
		target.name = source.name;
		target.grade = source.grade;
		target.exp = source.exp;
		target.moodId = source.moodId;
		target.level = source.level;
		target.degree = source.degree;
		// A new BattlePropertiesDto is built rather than filled in place, so target does not reuse
		// its previous object. When source.bpDto is null, target.bpDto is left as it was rather
		// than cleared. The same rule holds for petSkillDto and simpleBattlePropertiesDto below.
		if (source.bpDto != null) {
			com.obrevel.xy.modules.player.dto.BattlePropertiesDto value = new com.obrevel.xy.modules.player.dto.BattlePropertiesDto();
			com.obrevel.xy.proto.ProtobufConverterNet.BattlePropertiesDtoConverter.fillFrom (value, source.bpDto);
			target.bpDto = value;
		}
		if (source.petSkillDto != null) {
			com.obrevel.xy.modules.pet.dto.PetSkillDto value = new com.obrevel.xy.modules.pet.dto.PetSkillDto();
			com.obrevel.xy.proto.ProtobufConverterNet.PetSkillDtoConverter.fillFrom (value, source.petSkillDto);
			target.petSkillDto = value;
		}
		// Each equipment message is converted into a new module EquipmentDto, in source order. A
		// null list becomes an empty one, unlike the single sub-objects above, which are left
		// unchanged when they are missing.
		if (source.equipmentDtos != null) {
			System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto> list = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto>();
			target.equipmentDtos = list;
			foreach (com.obrevel.xy.proto.EquipmentDto _item in source.equipmentDtos) {
				com.obrevel.xy.modules.player.dto.EquipmentDto value = new com.obrevel.xy.modules.player.dto.EquipmentDto();
				com.obrevel.xy.proto.ProtobufConverterNet.EquipmentDtoConverter.fillFrom (value, _item);
				list.Add (value);
			}
		}
		else {
			System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto> defaultValue = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto>();
			target.equipmentDtos = defaultValue;
		}
		target.variety = source.variety;
		target.skillPoint = source.skillPoint;
		target.raceId = source.raceId;
		target.nature = source.nature;
		target.intimate = source.intimate;
		target.power = source.power;
		target.agility = source.agility;
		target.intelligence = source.intelligence;
		target.endurance = source.endurance;
		target.spirit = source.spirit;
		target.type = source.type;
		target.initPower = source.initPower;
		target.initAgility = source.initAgility;
		target.initIntelligence = source.initIntelligence;
		target.initEndurance = source.initEndurance;
		target.initSpirit = source.initSpirit;
		target.aiId = source.aiId;
		// parentPetId holds ints copied by value. A null source list becomes an empty list, so a
		// pet with no parents arrives with Count 0.
		if (source.parentPetId != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.parentPetId = list;
			foreach (System.Int32 _item in source.parentPetId) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.parentPetId = defaultValue;
		}
		target.cultivationId = source.cultivationId;
		target.spiritualPower = source.spiritualPower;
		target.spiritualPowerUpper = source.spiritualPowerUpper;
		// Built fresh only when present. Otherwise target keeps its previous
		// simpleBattlePropertiesDto.
		if (source.simpleBattlePropertiesDto != null) {
			com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto value = new com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto();
			com.obrevel.xy.proto.ProtobufConverterNet.SimpleBattlePropertiesDtoConverter.fillFrom (value, source.simpleBattlePropertiesDto);
			target.simpleBattlePropertiesDto = value;
		}
	}
	/// <summary>
	/// Mirrors fillFrom in the other direction. Scalars are assigned, null string-like fields are
	/// skipped, and sub-objects are converted into new messages. List elements are appended to the
	/// lists target already holds, so target.equipmentDtos and target.parentPetId must be non-null
	/// before the call.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.PetDto source, com.obrevel.xy.proto.PetDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// Unlike fillFrom, which skips a missing parent, this direction creates parentPetDto when
		// it is absent and always fills it, so the resulting message always carries the parent
		// part. An existing parentPetDto is reused and passed on as is.
		if (target.parentPetDto == null) {
			target.parentPetDto = new com.obrevel.xy.proto.GeneralResponse();
		}
		com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentPetDto);
		// A null id or name is skipped, so the message keeps its previous value for that field
		// instead of receiving null.
		if (source.id != null) {
			target.id = source.id;
		}
		target.petId = source.petId;
		if (source.name != null) {
			target.name = source.name;
		}
		target.grade = source.grade;
		target.exp = source.exp;
		target.moodId = source.moodId;
		target.level = source.level;
		target.degree = source.degree;
		// A null sub-object in source leaves the message's field untouched. A present one is
		// converted into a newly created message, which replaces any earlier one.
		if (source.bpDto != null) {
			com.obrevel.xy.proto.BattlePropertiesDto value = new com.obrevel.xy.proto.BattlePropertiesDto();
			com.obrevel.xy.proto.ProtobufConverterNet.BattlePropertiesDtoConverter.fillInto (source.bpDto, value);
			target.bpDto = value;
		}
		if (source.petSkillDto != null) {
			com.obrevel.xy.proto.PetSkillDto value = new com.obrevel.xy.proto.PetSkillDto();
			com.obrevel.xy.proto.ProtobufConverterNet.PetSkillDtoConverter.fillInto (source.petSkillDto, value);
			target.petSkillDto = value;
		}
		// Converted equipment is appended after any entries target already has, without clearing
		// them. With three items in source and an empty target list, target ends with three
		// entries in the same order. With two entries already present, it ends with five.
		if (source.equipmentDtos != null) {
			foreach (com.obrevel.xy.modules.player.dto.EquipmentDto _item in source.equipmentDtos) {
				com.obrevel.xy.proto.EquipmentDto value = new com.obrevel.xy.proto.EquipmentDto();
				com.obrevel.xy.proto.ProtobufConverterNet.EquipmentDtoConverter.fillInto (_item, value);
				target.equipmentDtos.Add (value);
			}
		}
		target.variety = source.variety;
		target.skillPoint = source.skillPoint;
		target.raceId = source.raceId;
		target.nature = source.nature;
		target.intimate = source.intimate;
		target.power = source.power;
		target.agility = source.agility;
		target.intelligence = source.intelligence;
		target.endurance = source.endurance;
		target.spirit = source.spirit;
		target.type = source.type;
		target.initPower = source.initPower;
		target.initAgility = source.initAgility;
		target.initIntelligence = source.initIntelligence;
		target.initEndurance = source.initEndurance;
		target.initSpirit = source.initSpirit;
		target.aiId = source.aiId;
		// The same append rule applies to the int ids, and nothing is added when
		// source.parentPetId is null.
		if (source.parentPetId != null) {
			foreach (System.Int32 _item in source.parentPetId) {
				target.parentPetId.Add (_item);
			}
		}
		target.cultivationId = source.cultivationId;
		target.spiritualPower = source.spiritualPower;
		target.spiritualPowerUpper = source.spiritualPowerUpper;
		// The simple battle properties are converted the same way as bpDto, and the field is left
		// untouched when the source value is null.
		if (source.simpleBattlePropertiesDto != null) {
			com.obrevel.xy.proto.SimpleBattlePropertiesDto value = new com.obrevel.xy.proto.SimpleBattlePropertiesDto();
			com.obrevel.xy.proto.ProtobufConverterNet.SimpleBattlePropertiesDtoConverter.fillInto (source.simpleBattlePropertiesDto, value);
			target.simpleBattlePropertiesDto = value;
		}
	}

}

	/// <summary>
	/// Converts a pet's name and experience pair.
	/// </summary>
	public static class PetExpDtoConverter {
	/// <summary>
	/// Both fields are assigned directly, so a null name in the message becomes null in target.
	/// </summary>
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.PetExpDto target, com.obrevel.xy.proto.PetExpDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.name = source.name;
		target.exp = source.exp;
	}
	/// <summary>
	/// Unlike fillFrom, a null name is skipped here, which leaves the message's name unchanged,
	/// while exp is always assigned.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.PetExpDto source, com.obrevel.xy.proto.PetExpDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		if (source.name != null) {
			target.name = source.name;
		}
		target.exp = source.exp;
	}

}

/// <summary>
/// Converts a pet's skill set: the trick id list and the list of skill series with their points,
/// plus the GeneralResponse parent part.
/// </summary>
public static class PetSkillDtoConverter {
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.PetSkillDto target, com.obrevel.xy.proto.PetSkillDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// The parent part is filled only when the message carries parentPetSkillDto. The whole
		// target is passed, so GeneralResponseConverter writes those fields directly into it.
		if (source.parentPetSkillDto != null) {
			com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom (target, source.parentPetSkillDto);
		}
		// trickId and skillSeriesDtos each become a new list, which is empty when the source list
		// is null. Each skill series element is converted into a new module object by
		// SkillSeriesDtoConverter.
		if (source.trickId != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.trickId = list;
			foreach (System.Int32 _item in source.trickId) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.trickId = defaultValue;
		}
		if (source.skillSeriesDtos != null) {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto> list = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto>();
			target.skillSeriesDtos = list;
			foreach (com.obrevel.xy.proto.SkillSeriesDto _item in source.skillSeriesDtos) {
				com.obrevel.xy.modules.pet.dto.SkillSeriesDto value = new com.obrevel.xy.modules.pet.dto.SkillSeriesDto();
				com.obrevel.xy.proto.ProtobufConverterNet.SkillSeriesDtoConverter.fillFrom (value, _item);
				list.Add (value);
			}
		}
		else {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto> defaultValue = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto>();
			target.skillSeriesDtos = defaultValue;
		}
	}
	/// <summary>
	/// Appends to target.trickId and target.skillSeriesDtos, which must already exist. A reused
	/// message therefore gains another copy of the entries with each call.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.PetSkillDto source, com.obrevel.xy.proto.PetSkillDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// parentPetSkillDto is created when it is missing, so the parent part is always written,
		// even when fillFrom on the same data would have skipped it.
		if (target.parentPetSkillDto == null) {
			target.parentPetSkillDto = new com.obrevel.xy.proto.GeneralResponse();
		}
		com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentPetSkillDto);
		if (source.trickId != null) {
			foreach (System.Int32 _item in source.trickId) {
				target.trickId.Add (_item);
			}
		}
		if (source.skillSeriesDtos != null) {
			foreach (com.obrevel.xy.modules.pet.dto.SkillSeriesDto _item in source.skillSeriesDtos) {
				com.obrevel.xy.proto.SkillSeriesDto value = new com.obrevel.xy.proto.SkillSeriesDto();
				com.obrevel.xy.proto.ProtobufConverterNet.SkillSeriesDtoConverter.fillInto (_item, value);
				target.skillSeriesDtos.Add (value);
			}
		}
	}

}

	/// <summary>
	/// Converts an upgrade notice: the grade before the upgrade and a condensed pet record.
	/// </summary>
	public static class PetUpgradeNotifyConverter {
	/// <summary>
	/// oldGrade is always copied.
	/// </summary>
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.PetUpgradeNotify target, com.obrevel.xy.proto.PetUpgradeNotify source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.oldGrade = source.oldGrade;
		// The pet record is rebuilt as a new SimplePetDto only when present, so a notice without a
		// pet leaves target.playerPet at its previous value.
		if (source.playerPet != null) {
			com.obrevel.xy.modules.pet.dto.SimplePetDto value = new com.obrevel.xy.modules.pet.dto.SimplePetDto();
			com.obrevel.xy.proto.ProtobufConverterNet.SimplePetDtoConverter.fillFrom (value, source.playerPet);
			target.playerPet = value;
		}
	}
	/// <summary>
	/// Has the same shape as fillFrom in the opposite direction, and a null playerPet leaves the
	/// message field unchanged.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.PetUpgradeNotify source, com.obrevel.xy.proto.PetUpgradeNotify target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.oldGrade = source.oldGrade;
		if (source.playerPet != null) {
			com.obrevel.xy.proto.SimplePetDto value = new com.obrevel.xy.proto.SimplePetDto();
			com.obrevel.xy.proto.ProtobufConverterNet.SimplePetDtoConverter.fillInto (source.playerPet, value);
			target.playerPet = value;
		}
	}

}

	/// <summary>
	/// Converts a lineup split into two lists of pet entries, first and bench, with each entry
	/// converted by ShortLineupPetDtoConverter.
	/// </summary>
	public static class ShortLineupDtoConverter {
	/// <summary>
	/// The two lists are rebuilt independently, and a null one becomes an empty list. A message
	/// with two starters and no bench list arrives as first with two entries and bench with Count
	/// 0.
	/// </summary>
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.ShortLineupDto target, com.obrevel.xy.proto.ShortLineupDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		if (source.first != null) {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto> list = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto>();
			target.first = list;
			foreach (com.obrevel.xy.proto.ShortLineupPetDto _item in source.first) {
				com.obrevel.xy.modules.pet.dto.ShortLineupPetDto value = new com.obrevel.xy.modules.pet.dto.ShortLineupPetDto();
				com.obrevel.xy.proto.ProtobufConverterNet.ShortLineupPetDtoConverter.fillFrom (value, _item);
				list.Add (value);
			}
		}
		else {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto> defaultValue = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto>();
			target.first = defaultValue;
		}
		if (source.bench != null) {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto> list = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto>();
			target.bench = list;
			foreach (com.obrevel.xy.proto.ShortLineupPetDto _item in source.bench) {
				com.obrevel.xy.modules.pet.dto.ShortLineupPetDto value = new com.obrevel.xy.modules.pet.dto.ShortLineupPetDto();
				com.obrevel.xy.proto.ProtobufConverterNet.ShortLineupPetDtoConverter.fillFrom (value, _item);
				list.Add (value);
			}
		}
		else {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto> defaultValue = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.ShortLineupPetDto>();
			target.bench = defaultValue;
		}
	}
	/// <summary>
	/// Entries are appended to the message's existing first and bench lists in source order. Both
	/// lists must be non-null, and neither is cleared first.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.ShortLineupDto source, com.obrevel.xy.proto.ShortLineupDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		if (source.first != null) {
			foreach (com.obrevel.xy.modules.pet.dto.ShortLineupPetDto _item in source.first) {
				com.obrevel.xy.proto.ShortLineupPetDto value = new com.obrevel.xy.proto.ShortLineupPetDto();
				com.obrevel.xy.proto.ProtobufConverterNet.ShortLineupPetDtoConverter.fillInto (_item, value);
				target.first.Add (value);
			}
		}
		if (source.bench != null) {
			foreach (com.obrevel.xy.modules.pet.dto.ShortLineupPetDto _item in source.bench) {
				com.obrevel.xy.proto.ShortLineupPetDto value = new com.obrevel.xy.proto.ShortLineupPetDto();
				com.obrevel.xy.proto.ProtobufConverterNet.ShortLineupPetDtoConverter.fillInto (_item, value);
				target.bench.Add (value);
			}
		}
	}

}

	/// <summary>
	/// Converts one lineup slot: the pet id, the position and the cultivation id.
	/// </summary>
	public static class ShortLineupPetDtoConverter {
	/// <summary>
	/// All three fields are assigned without condition. fillInto below does the same, so the two
	/// directions match exactly, unlike the converters that skip null values on the way into a
	/// message.
	/// </summary>
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.ShortLineupPetDto target, com.obrevel.xy.proto.ShortLineupPetDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.petId = source.petId;
		target.position = source.position;
		target.cultivationId = source.cultivationId;
	}
	public static void fillInto (com.obrevel.xy.modules.pet.dto.ShortLineupPetDto source, com.obrevel.xy.proto.ShortLineupPetDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.petId = source.petId;
		target.position = source.position;
		target.cultivationId = source.cultivationId;
	}

}

	/// <summary>
	/// Converts the condensed pet record used by PetUpgradeNotify: id, grade, experience, the five
	/// attributes, battle properties, cultivation id and spiritual power.
	/// </summary>
	public static class SimplePetDtoConverter {
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.SimplePetDto target, com.obrevel.xy.proto.SimplePetDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// Every scalar is assigned directly, so null values in the message overwrite target.
		target.id = source.id;
		target.grade = source.grade;
		target.exp = source.exp;
		target.power = source.power;
		target.agility = source.agility;
		target.intelligence = source.intelligence;
		target.endurance = source.endurance;
		target.spirit = source.spirit;
		// bpDto is rebuilt only when present. Otherwise target keeps its existing battle
		// properties object.
		if (source.bpDto != null) {
			com.obrevel.xy.modules.player.dto.BattlePropertiesDto value = new com.obrevel.xy.modules.player.dto.BattlePropertiesDto();
			com.obrevel.xy.proto.ProtobufConverterNet.BattlePropertiesDtoConverter.fillFrom (value, source.bpDto);
			target.bpDto = value;
		}
		target.cultivationId = source.cultivationId;
		target.spiritualPower = source.spiritualPower;
	}
	/// <summary>
	/// Only id is guarded against null in this direction. The other scalars are assigned as they
	/// are, and bpDto is converted into a new message only when present.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.SimplePetDto source, com.obrevel.xy.proto.SimplePetDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		if (source.id != null) {
			target.id = source.id;
		}
		target.grade = source.grade;
		target.exp = source.exp;
		target.power = source.power;
		target.agility = source.agility;
		target.intelligence = source.intelligence;
		target.endurance = source.endurance;
		target.spirit = source.spirit;
		if (source.bpDto != null) {
			com.obrevel.xy.proto.BattlePropertiesDto value = new com.obrevel.xy.proto.BattlePropertiesDto();
			com.obrevel.xy.proto.ProtobufConverterNet.BattlePropertiesDtoConverter.fillInto (source.bpDto, value);
			target.bpDto = value;
		}
		target.cultivationId = source.cultivationId;
		target.spiritualPower = source.spiritualPower;
	}

}

	/// <summary>
	/// Converts a skill series id and its skill points, as used inside PetSkillDto and
	/// StudySkillBackDto. Both directions copy the two fields without condition.
	/// </summary>
	public static class SkillSeriesDtoConverter {
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.SkillSeriesDto target, com.obrevel.xy.proto.SkillSeriesDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.skillSeriesId = source.skillSeriesId;
		target.skillPoint = source.skillPoint;
	}
	public static void fillInto (com.obrevel.xy.modules.pet.dto.SkillSeriesDto source, com.obrevel.xy.proto.SkillSeriesDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		target.skillSeriesId = source.skillSeriesId;
		target.skillPoint = source.skillPoint;
	}

}

/// <summary>
/// Converts the result of learning a skill: the pet id, the list of removed skill ids and the skill
/// series learned, plus the GeneralResponse parent part.
/// </summary>
public static class StudySkillBackDtoConverter {
	public static void fillFrom (com.obrevel.xy.modules.pet.dto.StudySkillBackDto target, com.obrevel.xy.proto.StudySkillBackDto source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// The parent part is read only when present, while petId is assigned even when null.
		if (source.parentStudySkillBackDto != null) {
			com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom (target, source.parentStudySkillBackDto);
		}
		target.petId = source.petId;
		// delSkill and studySkills become new lists, which are empty when missing. Each learned
		// series is converted by SkillSeriesDtoConverter into a new module object.
		if (source.delSkill != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.delSkill = list;
			foreach (System.Int32 _item in source.delSkill) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.delSkill = defaultValue;
		}
		if (source.studySkills != null) {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto> list = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto>();
			target.studySkills = list;
			foreach (com.obrevel.xy.proto.SkillSeriesDto _item in source.studySkills) {
				com.obrevel.xy.modules.pet.dto.SkillSeriesDto value = new com.obrevel.xy.modules.pet.dto.SkillSeriesDto();
				com.obrevel.xy.proto.ProtobufConverterNet.SkillSeriesDtoConverter.fillFrom (value, _item);
				list.Add (value);
			}
		}
		else {
			System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto> defaultValue = new System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.SkillSeriesDto>();
			target.studySkills = defaultValue;
		}
	}
	/// <summary>
	/// Creates parentStudySkillBackDto when it is missing and skips a null petId. Entries are
	/// appended to target.delSkill and target.studySkills, which must already exist and are not
	/// cleared.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.pet.dto.StudySkillBackDto source, com.obrevel.xy.proto.StudySkillBackDto target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		if (target.parentStudySkillBackDto == null) {
			target.parentStudySkillBackDto = new com.obrevel.xy.proto.GeneralResponse();
		}
		com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentStudySkillBackDto);
		if (source.petId != null) {
			target.petId = source.petId;
		}
		if (source.delSkill != null) {
			foreach (System.Int32 _item in source.delSkill) {
				target.delSkill.Add (_item);
			}
		}
		if (source.studySkills != null) {
			foreach (com.obrevel.xy.modules.pet.dto.SkillSeriesDto _item in source.studySkills) {
				com.obrevel.xy.proto.SkillSeriesDto value = new com.obrevel.xy.proto.SkillSeriesDto();
				com.obrevel.xy.proto.ProtobufConverterNet.SkillSeriesDtoConverter.fillInto (_item, value);
				target.studySkills.Add (value);
			}
		}
	}

}

/// <summary>
/// Converts a type whose shown data consists only of its SkillParam parent part, which the message
/// keeps in parentDefaultSkillParam.
/// </summary>
public static class DefaultSkillParamConverter {
	public static void fillFrom (com.obrevel.xy.modules.player.data.DefaultSkillParam target, com.obrevel.xy.proto.DefaultSkillParam source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// When the message has no parent part, fillFrom changes nothing on target beyond the
		// argument checks.
		if (source.parentDefaultSkillParam != null) {
			com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillFrom (target, source.parentDefaultSkillParam);
		}
	}
	public static void fillInto (com.obrevel.xy.modules.player.data.DefaultSkillParam source, com.obrevel.xy.proto.DefaultSkillParam target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// fillInto always creates the parent part when absent, so the resulting message always has
		// parentDefaultSkillParam set.
		if (target.parentDefaultSkillParam == null) {
			target.parentDefaultSkillParam = new com.obrevel.xy.proto.SkillParam();
		}
		com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillInto (source, target.parentDefaultSkillParam);
	}

}

/// <summary>
/// Converts an equipment item. Its XYItem parent part is delegated to XYItemConverter, and the rest
/// is copied field by field: scalars, int lists, double lists and string lists.
/// </summary>
public static class EquipmentConverter {
	public static void fillFrom (com.obrevel.xy.modules.player.data.Equipment target, com.obrevel.xy.proto.Equipment source) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// The parent item fields are filled into target only when the message carries
		// parentEquipment. Otherwise they keep their prior values.
		if (source.parentEquipment != null) {
			com.obrevel.xy.proto.ProtobufConverterNet.XYItemConverter.fillFrom (target, source.parentEquipment);
		}
		target.partType = source.partType;
		target.extraCount = source.extraCount;
		target.suitId = source.suitId;
		// Each of the eleven lists follows the same rule: a non-null source list is copied into a
		// new list, and a null one becomes an empty list. After fillFrom, therefore, no list field
		// on target is null, and none shares its list with the message.
		if (source.mainPropertyId != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.mainPropertyId = list;
			foreach (System.Int32 _item in source.mainPropertyId) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.mainPropertyId = defaultValue;
		}
		if (source.mainPropertyEffect != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.mainPropertyEffect = list;
			foreach (System.Int32 _item in source.mainPropertyEffect) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.mainPropertyEffect = defaultValue;
		}
		if (source.shapeType != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.shapeType = list;
			foreach (System.Int32 _item in source.shapeType) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.shapeType = defaultValue;
		}
		target.fallItemId = source.fallItemId;
		// factor1 and factor3 are read as doubles and factor2 as ints. The fillInto loops use the
		// same element types.
		if (source.factor1 != null) {
			System.Collections.Generic.List<System.Double> list = new System.Collections.Generic.List<System.Double>();
			target.factor1 = list;
			foreach (System.Double _item in source.factor1) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Double> defaultValue = new System.Collections.Generic.List<System.Double>();
			target.factor1 = defaultValue;
		}
		if (source.factor2 != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.factor2 = list;
			foreach (System.Int32 _item in source.factor2) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.factor2 = defaultValue;
		}
		if (source.factor3 != null) {
			System.Collections.Generic.List<System.Double> list = new System.Collections.Generic.List<System.Double>();
			target.factor3 = list;
			foreach (System.Double _item in source.factor3) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Double> defaultValue = new System.Collections.Generic.List<System.Double>();
			target.factor3 = defaultValue;
		}
		target.minQualityHole = source.minQualityHole;
		target.maxQualityHole = source.maxQualityHole;
		target.minPartHole = source.minPartHole;
		target.maxPartHole = source.maxPartHole;
		target.type = source.type;
		if (source.ignoreStarId != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.ignoreStarId = list;
			foreach (System.Int32 _item in source.ignoreStarId) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.ignoreStarId = defaultValue;
		}
		if (source.raceCollection != null) {
			System.Collections.Generic.List<System.String> list = new System.Collections.Generic.List<System.String>();
			target.raceCollection = list;
			foreach (System.String _item in source.raceCollection) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.String> defaultValue = new System.Collections.Generic.List<System.String>();
			target.raceCollection = defaultValue;
		}
		if (source.petCollection != null) {
			System.Collections.Generic.List<System.String> list = new System.Collections.Generic.List<System.String>();
			target.petCollection = list;
			foreach (System.String _item in source.petCollection) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.String> defaultValue = new System.Collections.Generic.List<System.String>();
			target.petCollection = defaultValue;
		}
		if (source.skillCollection != null) {
			System.Collections.Generic.List<System.String> list = new System.Collections.Generic.List<System.String>();
			target.skillCollection = list;
			foreach (System.String _item in source.skillCollection) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.String> defaultValue = new System.Collections.Generic.List<System.String>();
			target.skillCollection = defaultValue;
		}
		if (source.increaseGrade != null) {
			System.Collections.Generic.List<System.Int32> list = new System.Collections.Generic.List<System.Int32>();
			target.increaseGrade = list;
			foreach (System.Int32 _item in source.increaseGrade) {
				list.Add (_item);
			}
		}
		else {
			System.Collections.Generic.List<System.Int32> defaultValue = new System.Collections.Generic.List<System.Int32>();
			target.increaseGrade = defaultValue;
		}
		target.rankType = source.rankType;
		target.maxNimbus = source.maxNimbus;
		// collectionRace and collectionPet are assigned directly here, null included, while
		// fillInto skips them when they are null.
		target.collectionRace = source.collectionRace;
		target.collectionPet = source.collectionPet;
		target.power = source.power;
		target.agility = source.agility;
		target.intelligence = source.intelligence;
		target.endurance = source.endurance;
		target.spirit = source.spirit;
	}
	/// <summary>
	/// Appends every source list to the matching message list without clearing it, so all eleven
	/// target lists must exist. On a reused message the entries accumulate: a factor1 of two values
	/// written twice leaves four.
	/// </summary>
	public static void fillInto (com.obrevel.xy.modules.player.data.Equipment source, com.obrevel.xy.proto.Equipment target) {
		if (source == null) {
			throw new System.ArgumentNullException("source == null");
		}
		if (target == null) {
			throw new System.ArgumentNullException("target == null");
		}
		// parentEquipment is created when it is missing, so the item parent part is always
		// written.
		if (target.parentEquipment == null) {
			target.parentEquipment = new com.obrevel.xy.proto.XYItem();
		}
		com.obrevel.xy.proto.ProtobufConverterNet.XYItemConverter.fillInto (source, target.parentEquipment);
		target.partType = source.partType;
		target.extraCount = source.extraCount;
		target.suitId = source.suitId;
		if (source.mainPropertyId != null) {
			foreach (System.Int32 _item in source.mainPropertyId) {
				target.mainPropertyId.Add (_item);
			}
		}
		if (source.mainPropertyEffect != null) {
			foreach (System.Int32 _item in source.mainPropertyEffect) {
				target.mainPropertyEffect.Add (_item);
			}
		}
		if (source.shapeType != null) {
			foreach (System.Int32 _item in source.shapeType) {
				target.shapeType.Add (_item);
			}
		}
		target.fallItemId = source.fallItemId;
		if (source.factor1 != null) {
			foreach (System.Double _item in source.factor1) {
				target.factor1.Add (_item);
			}
		}
		if (source.factor2 != null) {
			foreach (System.Int32 _item in source.factor2) {
				target.factor2.Add (_item);
			}
		}
		if (source.factor3 != null) {
			foreach (System.Double _item in source.factor3) {
				target.factor3.Add (_item);
			}
		}
		target.minQualityHole = source.minQualityHole;
		target.maxQualityHole = source.maxQualityHole;
		target.minPartHole = source.minPartHole;
		target.maxPartHole = source.maxPartHole;
		target.type = source.type;
		if (source.ignoreStarId != null) {
			foreach (System.Int32 _item in source.ignoreStarId) {
				target.ignoreStarId.Add (_item);
			}
		}
		if (source.raceCollection != null) {
			foreach (System.String _item in source.raceCollection) {
				target.raceCollection.Add (_item);
			}
		}
		if (source.petCollection != null) {
			foreach (System.String _item in source.petCollection) {
				target.petCollection.Add (_item);
			}
		}
		if (source.skillCollection != null) {
			foreach (System.String _item in source.skillCollection) {
				target.skillCollection.Add (_item);
			}
		}
		if (source.increaseGrade != null) {
			foreach (System.Int32 _item in source.increaseGrade) {
				target.increaseGrade.Add (_item);
			}
		}
		target.rankType = source.rankType;
		target.maxNimbus = source.maxNimbus;
		// Only these two fields are guarded against null here. A null module value leaves the
		// message's previous value in place.
		if (source.collectionRace != null) {
			target.collectionRace = source.collectionRace;
		}
		if (source.collectionPet != null) {
			target.collectionPet = source.collectionPet;
		}
		target.power = source.power;
		target.agility = source.agility;
		target.intelligence = source.intelligence;
		target.endurance = source.endurance;
		target.spirit = source.spirit;
	}

}

	
}
}
