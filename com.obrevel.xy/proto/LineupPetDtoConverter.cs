/*
 * Converts one lineup slot between its proto message and its module DTO: the nested pet is
 * deep-copied through PetDtoConverter, and position and aiId are copied directly.
 */
using System;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class LineupPetDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.LineupPetDto target, LineupPetDto source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				

				// The nested pet is converted into a fresh object. When the source has no pet,
				// target.petDto keeps its previous value instead of being cleared.
				if (source.petDto != null) {
					com.obrevel.xy.modules.pet.dto.PetDto PetDtoLocal = new com.obrevel.xy.modules.pet.dto.PetDto ();
					global::com.obrevel.xy.proto.ProtobufConverterNet.PetDtoConverter.fillFrom (PetDtoLocal, source.petDto);
					target.petDto = PetDtoLocal;
				}
				// position and aiId are always assigned, whether or not a pet was present.
				target.position = source.position;
				target.aiId = source.aiId;
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.LineupPetDto source, LineupPetDto target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				// Same rule as in fillFrom: a null source pet leaves the message's existing petDto
				// in place.
				if (source.petDto != null) {
					com.obrevel.xy.proto.PetDto PetDtoLocal = new com.obrevel.xy.proto.PetDto ();
					global::com.obrevel.xy.proto.ProtobufConverterNet.PetDtoConverter.fillInto (source.petDto, PetDtoLocal);
					target.petDto = PetDtoLocal;
				}
				target.position = source.position;
				target.aiId = source.aiId;
			}
		}
	}
}
