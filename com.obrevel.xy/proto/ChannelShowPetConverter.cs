/*
 * Converts the channel pet showcase between domain and wire forms. The channel talk goes through
 * ChannelTalkConverter into a new object, and the other fields are copied directly. fillInto
 * copies playerPetId only when it is not null.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.ChannelShowPet
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ChannelShowPetConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.ChannelShowPet target, ChannelShowPet source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.playerPetId = source.playerPetId;
				// A missing ct leaves the target's ct unchanged.
				if (source.ct != null)
				{
					global::com.obrevel.xy.modules.player.dto.ChannelTalk value = new global::com.obrevel.xy.modules.player.dto.ChannelTalk();
					ChannelTalkConverter.fillFrom(value, source.ct);
					target.ct = value;
				}
				// fighting, petId, petGrade and cultivationId are copied in both directions
				// without checks.
				target.fighting = source.fighting;
				target.petId = source.petId;
				target.petGrade = source.petGrade;
				target.cultivationId = source.cultivationId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.ChannelShowPet source, ChannelShowPet target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null playerPetId keeps the message's existing value, whereas fillFrom copies a
				// null through.
				if (source.playerPetId != null)
				{
					target.playerPetId = source.playerPetId;
				}
				if (source.ct != null)
				{
					ChannelTalk msg = new ChannelTalk();
					ChannelTalkConverter.fillInto(source.ct, msg);
					target.ct = msg;
				}
				target.fighting = source.fighting;
				target.petId = source.petId;
				target.petGrade = source.petGrade;
				target.cultivationId = source.cultivationId;
			}
		}
	}
}
