/*
 * Static copier of playerPetId and intimate between the wire and domain PetIntimateNotify. Each
 * direction throws ArgumentNullException for a null source or target, and the two differ only on a
 * null playerPetId.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.dto.PetIntimateNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetIntimateNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.PetIntimateNotify target, PetIntimateNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The string is copied even when it is null, so a message decoded without tag 1
				// leaves the domain playerPetId null.
				target.playerPetId = source.playerPetId;
				target.intimate = source.intimate;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.PetIntimateNotify source, PetIntimateNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null playerPetId is skipped, so the target message keeps any id it already
				// held, while intimate is always overwritten.
				if (source.playerPetId != null)
				{
					target.playerPetId = source.playerPetId;
				}
				target.intimate = source.intimate;
			}
		}
	}
}
