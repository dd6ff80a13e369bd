/*
 * Moves a holy tree growth row between the module class and the wire message; both methods have
 * the same layout of null checks followed by eight plain int assignments.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GuildHolyTreeGrowthConverter
		{
			/// <summary>
			/// Both arguments are checked before any write, so a null argument never leaves the
			/// target half filled.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth target, GuildHolyTreeGrowth source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.consume = source.consume;
				target.treeMaturity = source.treeMaturity;
				// The two player factors and the two pet factors are copied as separate fields,
				// and nothing combines them here.
				target.playerExpFactor1 = source.playerExpFactor1;
				target.playerExpFactor2 = source.playerExpFactor2;
				target.petExpFactor1 = source.petExpFactor1;
				target.petExpFactor2 = source.petExpFactor2;
				target.contribution = source.contribution;
			}

			/// <summary>
			/// Uses the same assignments as fillFrom with the roles swapped; a field added to the
			/// class needs a line in both methods to round-trip.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth source, GuildHolyTreeGrowth target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.consume = source.consume;
				target.treeMaturity = source.treeMaturity;
				target.playerExpFactor1 = source.playerExpFactor1;
				target.playerExpFactor2 = source.playerExpFactor2;
				target.petExpFactor1 = source.petExpFactor1;
				target.petExpFactor2 = source.petExpFactor2;
				target.contribution = source.contribution;
			}
		}
	}
}
