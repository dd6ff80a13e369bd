/*
 * Moves a guild holy-tree state notice between the module object and its wire message. fillFrom
 * copies all three fields unconditionally from wire to module. fillInto copies module to wire but
 * skips a null guildId.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GuildHolytreeNofityConverter
		{
			/// <summary>
			/// The single-string ArgumentNullException constructor stores its text as the parameter
			/// name, so the exception carries "source == null" or "target == null" in that slot.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity target, GuildHolytreeNofity source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.guildId = source.guildId;
				target.treeGrade = source.treeGrade;
				target.currMaturity = source.currMaturity;
			}

			public static void fillInto(global::com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity source, GuildHolytreeNofity target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// On a null guildId the wire message keeps its previous guildId, so a reused
				// target can carry a stale id.
				if (source.guildId != null)
				{
					target.guildId = source.guildId;
				}
				target.treeGrade = source.treeGrade;
				target.currMaturity = source.currMaturity;
			}
		}
	}
}
