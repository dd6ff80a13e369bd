/*
 * Converts a pet cage between its proto and module forms: a parent GeneralResponse part, three
 * capability figures, a list of pets and a followed pet id. Both directions copy the scalars
 * directly and convert each pet through PetDtoConverter. They differ in that fillFrom replaces the
 * pets list, while fillInto appends to it and creates the parent message on demand.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetCageDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.PetCageDto target, PetCageDto source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// Skipped when the proto has no parent part, which leaves the GeneralResponse
				// fields of target as they were.
				if (source.parentPetCageDto != null) {
					global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom (target, source.parentPetCageDto);
				}
				target.initCapability = source.initCapability;
				target.capability = source.capability;
				target.maxCapability = source.maxCapability;

				// target.pets is always replaced, with an empty list when the source has none.
				if (source.pets != null) {
					List<global::com.obrevel.xy.modules.pet.dto.PetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.PetDto> ();
					target.pets = aaaa;
					foreach (var petsIter in source.pets) {
						global::com.obrevel.xy.modules.pet.dto.PetDto PetDtoIter = new global::com.obrevel.xy.modules.pet.dto.PetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.PetDtoConverter.fillFrom (PetDtoIter, petsIter);
						aaaa.Add (PetDtoIter);
					}
				} else {
					List<global::com.obrevel.xy.modules.pet.dto.PetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.PetDto> ();
					target.pets = aaaa;
				}
				target.followPetId = source.followPetId;
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.PetCageDto source, PetCageDto target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// The parent message is created if missing, so the parent fields are written on
				// every call.
				if (target.parentPetCageDto == null) {
					target.parentPetCageDto = new global::com.obrevel.xy.proto.GeneralResponse ();
				}
				global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentPetCageDto);
				target.initCapability = source.initCapability;
				target.capability = source.capability;
				target.maxCapability = source.maxCapability;

				// Appends to the message's existing pets list, which must not be null.
				if (source.pets != null) {
					foreach (var petsIter in source.pets) {
						com.obrevel.xy.proto.PetDto PetDtoIter = new com.obrevel.xy.proto.PetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.PetDtoConverter.fillInto (petsIter, PetDtoIter);
						target.pets.Add (PetDtoIter);
					}
				}
				// A null followPetId leaves the message's current value, whereas fillFrom copies
				// the value even when it is null.
				if (source.followPetId != null) {
					target.followPetId = source.followPetId;
				}
			}
		}
	}
}
