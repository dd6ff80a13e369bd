/*
 * Copies the four integer fields of a gem grade row between the module class and the wire message,
 * in either direction, with no conversion.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.GemGradeData
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GemGradeDataConverter
		{
			/// <summary>
			/// Checks source before target, so when both are null the exception names the source;
			/// no field is written unless both are present.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.GemGradeData target, GemGradeData source)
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
				target.nextGrade = source.nextGrade;
				target.upgradeSilverConsume = source.upgradeSilverConsume;
				target.upgradeRate = source.upgradeRate;
			}

			/// <summary>
			/// Mirrors fillFrom exactly; every field is a value type, so no null handling is
			/// needed.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.data.GemGradeData source, GemGradeData target)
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
				target.nextGrade = source.nextGrade;
				target.upgradeSilverConsume = source.upgradeSilverConsume;
				target.upgradeRate = source.upgradeRate;
			}
		}
	}
}
