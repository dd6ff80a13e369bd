/*
 * Converts a pet-add notification between its proto and module forms; it carries a list of pets, a
 * trace type id and a list of lineup pets. fillFrom replaces both target lists with fresh ones,
 * converting each element through PetDtoConverter or SimpleLineupPetDtoConverter, and turns a
 * missing source list into an empty one. fillInto instead appends converted elements to the
 * message's existing lists. Both directions copy traceTypeId unconditionally.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetAddNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.PetAddNotify target, PetAddNotify source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// The new list is attached to target before it is filled. If converting an element
				// throws, target.pets is left holding only the elements converted so far.
				if (source.pets != null) {
					List<global::com.obrevel.xy.modules.pet.dto.PetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.PetDto> ();
					target.pets = aaaa;
					foreach (var petsIter in source.pets) {
						global::com.obrevel.xy.modules.pet.dto.PetDto PetDtoIter = new global::com.obrevel.xy.modules.pet.dto.PetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.PetDtoConverter.fillFrom (PetDtoIter, petsIter);
						aaaa.Add (PetDtoIter);
					}
				} else {
					// A missing list becomes an empty one, so users of the module DTO can iterate
					// pets without checking for null.
					List<global::com.obrevel.xy.modules.pet.dto.PetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.PetDto> ();
					target.pets = aaaa;
				}
				target.traceTypeId = source.traceTypeId;

				// lineupPets uses SimpleLineupPetDtoConverter but otherwise follows the same
				// replace-or-empty rule as pets.
				if (source.lineupPets != null) {
					List<global::com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto> ();
					target.lineupPets = aaaa;
					foreach (var lineupPetsIter in source.lineupPets) {
						global::com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto SimpleLineupPetDtoIter = new global::com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.SimpleLineupPetDtoConverter.fillFrom (SimpleLineupPetDtoIter, lineupPetsIter);
						aaaa.Add (SimpleLineupPetDtoIter);
					}
				} else {
					List<global::com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto> ();
					target.lineupPets = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.PetAddNotify source, PetAddNotify target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// Elements are added to target.pets, which must be non-null. A null source list
				// adds nothing and keeps any entries already there.
				if (source.pets != null) {
					foreach (var petsIter in source.pets) {
						com.obrevel.xy.proto.PetDto PetDtoIter = new com.obrevel.xy.proto.PetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.PetDtoConverter.fillInto (petsIter, PetDtoIter);
						target.pets.Add (PetDtoIter);
					}
				}
				target.traceTypeId = source.traceTypeId;

				// The same append rule applies to lineupPets: with two entries already present and
				// three in the source, the message ends up with five.
				if (source.lineupPets != null) {
					foreach (var lineupPetsIter in source.lineupPets) {
						com.obrevel.xy.proto.SimpleLineupPetDto SimpleLineupPetDtoIter = new com.obrevel.xy.proto.SimpleLineupPetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.SimpleLineupPetDtoConverter.fillInto (lineupPetsIter, SimpleLineupPetDtoIter);
						target.lineupPets.Add (SimpleLineupPetDtoIter);
					}
				}
			}
		}
	}
}
