/*
 * Copies talent fields between the domain Talent and its wire message; fillFrom assigns every
 * field including null strings, while fillInto skips null strings.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Talent
		/// to and from its wire message, field by field.
		/// </summary>
		public static class TalentConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Talent target, Talent source)
			{
				// Arguments are validated first, so a null argument throws ArgumentNullException
				// before anything is written.
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
				target.description = source.description;
				target.icon = source.icon;
				target.type = source.type;
				target.playerGarde = source.playerGarde;
				target.gradeId = source.gradeId;
				target.raceId = source.raceId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.Talent source, Talent target)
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
				// name, description and icon are only written when non-null, so a reused wire
				// message keeps its earlier text for any string the domain object leaves null.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.description != null)
				{
					target.description = source.description;
				}
				if (source.icon != null)
				{
					target.icon = source.icon;
				}
				target.type = source.type;
				target.playerGarde = source.playerGarde;
				target.gradeId = source.gradeId;
				target.raceId = source.raceId;
			}
		}
	}
}
