/*
 * Copies a special race compose record field for field between its proto and module forms. The
 * record links a pet id and a race id to a result pet id, together with a compose material id and
 * count. Both directions are plain assignments with no lists or nested objects.
 */
using System;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetSpecialRaceComposeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetSpecialRaceCompose target, PetSpecialRaceCompose source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// All six fields are assigned unconditionally, so every value in the source,
				// defaults included, replaces what target held.
				target.id = source.id;
				target.petId = source.petId;
				target.raceId = source.raceId;
				target.resultPetId = source.resultPetId;
				target.composeMaterialId = source.composeMaterialId;
				target.composeMaterialNum = source.composeMaterialNum;
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetSpecialRaceCompose source, PetSpecialRaceCompose target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// Mirrors fillFrom exactly, with no field skipped or transformed.
				target.id = source.id;
				target.petId = source.petId;
				target.raceId = source.raceId;
				target.resultPetId = source.resultPetId;
				target.composeMaterialId = source.composeMaterialId;
				target.composeMaterialNum = source.composeMaterialNum;
			}
		}
	}
}
