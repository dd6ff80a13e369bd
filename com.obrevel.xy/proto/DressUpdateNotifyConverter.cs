/*
 * Converts a dress-update notification both ways. The nested dress goes through DressDtoConverter
 * into an object created new on each call, and either method throws on a null argument before
 * copying.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.DressUpdateNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class DressUpdateNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.DressUpdateNotify target, DressUpdateNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.opType = source.opType;
				// When the message carries no dress, the target's dress is left untouched, not
				// cleared.
				if (source.dress != null)
				{
					global::com.obrevel.xy.modules.player.dto.DressDto value = new global::com.obrevel.xy.modules.player.dto.DressDto();
					DressDtoConverter.fillFrom(value, source.dress);
					target.dress = value;
				}
				target.playerId = source.playerId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.DressUpdateNotify source, DressUpdateNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.opType = source.opType;
				if (source.dress != null)
				{
					// A fresh message is built instead of reusing target.dress, so no fields from
					// an earlier dress carry over.
					DressDto msg = new DressDto();
					DressDtoConverter.fillInto(source.dress, msg);
					target.dress = msg;
				}
				// A null playerId is not written, so a reused message keeps its previous value.
				// fillFrom copies a null playerId as it is.
				if (source.playerId != null)
				{
					target.playerId = source.playerId;
				}
			}
		}
	}
}
