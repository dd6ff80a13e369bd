/*
 * Copies a ranking entry, a rank number plus a short player record, between the domain object and
 * its wire message. In both directions the player goes through ShortXYPlayerDtoConverter into a
 * newly built object.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ActivityPlayerRankDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto target, ActivityPlayerRankDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.rank = source.rank;
				// When the wire message has no player, the target's existing player is kept rather
				// than cleared.
				if (source.player != null)
				{
					global::com.obrevel.xy.modules.player.dto.ShortXYPlayerDto value = new global::com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
					ShortXYPlayerDtoConverter.fillFrom(value, source.player);
					target.player = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto source, ActivityPlayerRankDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.rank = source.rank;
				// A new wire player is built on each call, so the target never shares or reuses an
				// earlier player message.
				if (source.player != null)
				{
					ShortXYPlayerDto msg = new ShortXYPlayerDto();
					ShortXYPlayerDtoConverter.fillInto(source.player, msg);
					target.player = msg;
				}
			}
		}
	}
}
