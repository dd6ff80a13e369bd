/*
 * Converts the result of a pet compose between its proto and module forms: the parent
 * GeneralResponse part, a success flag, a nested PetAddNotify of added pets and a list of removed
 * pet id strings. The nested notification goes through PetAddNotifyConverter into a fresh object,
 * and the id strings are copied one by one. fillFrom replaces the id list, while fillInto appends
 * to the message's list and always creates the parent part.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetComposeResultDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.PetComposeResultDto target, PetComposeResultDto source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// With no parent part in the proto, the GeneralResponse fields of target are left
				// untouched.
				if (source.parentPetComposeResultDto != null) {
					global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom (target, source.parentPetComposeResultDto);
				}
				target.success = source.success;

				// A fresh module PetAddNotify is built only when the source carries one; otherwise
				// target.addPlayerPets keeps its earlier value.
				if (source.addPlayerPets != null) {
					com.obrevel.xy.modules.pet.dto.PetAddNotify PetAddNotifyLocal = new com.obrevel.xy.modules.pet.dto.PetAddNotify ();
					global::com.obrevel.xy.proto.ProtobufConverterNet.PetAddNotifyConverter.fillFrom (PetAddNotifyLocal, source.addPlayerPets);
					target.addPlayerPets = PetAddNotifyLocal;
				}

				// Strings are copied one at a time into a new list, so later changes to the source
				// list do not show in target. A missing list becomes an empty one.
				if (source.removePlayerPetIds != null) {
					List<string> aaaa = new List<string> ();
					target.removePlayerPetIds = aaaa;
					foreach (string removePlayerPetIdsIter in source.removePlayerPetIds) {
						aaaa.Add (removePlayerPetIdsIter);
					}
				} else {
					List<string> aaaa = new List<string> ();
					target.removePlayerPetIds = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.PetComposeResultDto source, PetComposeResultDto target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				if (target.parentPetComposeResultDto == null) {
					target.parentPetComposeResultDto = new global::com.obrevel.xy.proto.GeneralResponse ();
				}
				global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentPetComposeResultDto);
				target.success = source.success;

				if (source.addPlayerPets != null) {
					com.obrevel.xy.proto.PetAddNotify PetAddNotifyLocal = new com.obrevel.xy.proto.PetAddNotify ();
					global::com.obrevel.xy.proto.ProtobufConverterNet.PetAddNotifyConverter.fillInto (source.addPlayerPets, PetAddNotifyLocal);
					target.addPlayerPets = PetAddNotifyLocal;
				}

				// Ids are appended, so the message's list must exist, and any earlier ids remain
				// ahead of the new ones.
				if (source.removePlayerPetIds != null) {
					foreach (string removePlayerPetIdsIter in source.removePlayerPetIds) {
						target.removePlayerPetIds.Add (removePlayerPetIdsIter);
					}
				}
			}
		}
	}
}
