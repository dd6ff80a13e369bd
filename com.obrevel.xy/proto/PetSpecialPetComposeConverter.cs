/*
 * Copies a special pet compose record field for field between its proto and module forms. The
 * record pairs two pet ids with a result pet id and a compose material id and count. Both
 * directions are plain assignments with no lists or nested objects, so they mirror each other
 * exactly.
 */
using System;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetSpecialPetComposeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetSpecialPetCompose target, PetSpecialPetCompose source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// All six fields are assigned unconditionally, so every value in the source,
				// defaults included, overwrites target.
				target.id = source.id;
				target.petId1 = source.petId1;
				target.petId2 = source.petId2;
				target.resultPetId = source.resultPetId;
				target.composeMaterialId = source.composeMaterialId;
				target.composeMaterialNum = source.composeMaterialNum;
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetSpecialPetCompose source, PetSpecialPetCompose target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// Same six assignments in the opposite direction, with no null checks or defaults
				// applied.
				target.id = source.id;
				target.petId1 = source.petId1;
				target.petId2 = source.petId2;
				target.resultPetId = source.resultPetId;
				target.composeMaterialId = source.composeMaterialId;
				target.composeMaterialNum = source.composeMaterialNum;
			}
		}
	}
}
