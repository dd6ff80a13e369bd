/*
 * Converts a start-focus notification carrying only gamePlayerId in both directions, after
 * rejecting a null source or target.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.game.dto.GameStartFocusNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GameStartFocusNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.game.dto.GameStartFocusNotify target, GameStartFocusNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The value is copied even when null, so the domain field can end up cleared.
				target.gamePlayerId = source.gamePlayerId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.game.dto.GameStartFocusNotify source, GameStartFocusNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null id is skipped here, so the message keeps any value it already had.
				if (source.gamePlayerId != null)
				{
					target.gamePlayerId = source.gamePlayerId;
				}
			}
		}
	}
}
