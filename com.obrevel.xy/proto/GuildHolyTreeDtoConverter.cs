/*
 * Converts a guild holy tree view between the module DTO and its wire message. fillFrom copies
 * base fields through GeneralResponseConverter only when the message carries them, then copies the
 * two id strings and five counters as they are. fillInto always builds the parent part first and
 * keeps the message's existing strings when the DTO's strings are null.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentGuildHolyTreeDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class GuildHolyTreeDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto target, GuildHolyTreeDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// With no parent part, the base fields on the target keep their earlier values.
				if (source.parentGuildHolyTreeDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGuildHolyTreeDto);
				}
				// Strings are copied even when null, so a missing id clears the target's id.
				target.guildId = source.guildId;
				target.playerId = source.playerId;
				target.treeGrade = source.treeGrade;
				target.currMaturity = source.currMaturity;
				target.fruitCount = source.fruitCount;
				target.waterCount = source.waterCount;
				target.playerMaturity = source.playerMaturity;
			}

			public static void fillInto(global::com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto source, GuildHolyTreeDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentGuildHolyTreeDto == null)
				{
					target.parentGuildHolyTreeDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGuildHolyTreeDto);
				// Null ids are skipped, so a reused message keeps its previous guildId or
				// playerId.
				if (source.guildId != null)
				{
					target.guildId = source.guildId;
				}
				if (source.playerId != null)
				{
					target.playerId = source.playerId;
				}
				target.treeGrade = source.treeGrade;
				target.currMaturity = source.currMaturity;
				target.fruitCount = source.fruitCount;
				target.waterCount = source.waterCount;
				target.playerMaturity = source.playerMaturity;
			}
		}
	}
}
