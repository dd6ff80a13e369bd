/*
 * Static copier of playerId and petId between the wire and domain PetFollowNotify. The two
 * directions differ only in how they treat a null playerId.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.dto.PetFollowNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetFollowNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.PetFollowNotify target, PetFollowNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null playerId is copied as is, so the domain playerId becomes null.
				target.playerId = source.playerId;
				target.petId = source.petId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.PetFollowNotify source, PetFollowNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null playerId is skipped, and the target message keeps the string it already
				// held. For example, a reused message keeps its earlier id.
				if (source.playerId != null)
				{
					target.playerId = source.playerId;
				}
				target.petId = source.petId;
			}
		}
	}
}
