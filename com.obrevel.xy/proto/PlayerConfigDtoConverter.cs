/*
 * Copies four bool flags and two int second counts between the domain PlayerConfigDto and its
 * protobuf message. fillFrom overwrites the domain object from a message, and fillInto overwrites
 * the message from a domain object. Each throws ArgumentNullException on a null argument before
 * writing anything, so a call rejected for null leaves both objects unchanged.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.config.dto.PlayerConfigDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerConfigDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerConfigDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.config.dto.PlayerConfigDto target, PlayerConfigDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Inherited fields are copied only when the message carries a parent block;
				// otherwise the target keeps its current values for them.
				if (source.parentPlayerConfigDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerConfigDto);
				}
				target.challengeInviteEnable = source.challengeInviteEnable;
				target.followPetVisible = source.followPetVisible;
				target.pvpInviteEnable = source.pvpInviteEnable;
				target.surrenderMonster = source.surrenderMonster;
				target.banAccountRemainSeconds = source.banAccountRemainSeconds;
				target.disableTalkRemainSeconds = source.disableTalkRemainSeconds;
			}

			public static void fillInto(global::com.obrevel.xy.modules.config.dto.PlayerConfigDto source, PlayerConfigDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Guarantees that every message written here carries a parent block for the
				// inherited fields.
				if (target.parentPlayerConfigDto == null)
				{
					target.parentPlayerConfigDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerConfigDto);
				target.challengeInviteEnable = source.challengeInviteEnable;
				target.followPetVisible = source.followPetVisible;
				target.pvpInviteEnable = source.pvpInviteEnable;
				target.surrenderMonster = source.surrenderMonster;
				target.banAccountRemainSeconds = source.banAccountRemainSeconds;
				target.disableTalkRemainSeconds = source.disableTalkRemainSeconds;
			}
		}
	}
}
