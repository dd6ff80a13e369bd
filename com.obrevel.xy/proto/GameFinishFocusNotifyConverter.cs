/*
 * Converts a finish-focus notification, whose only field is gamePlayerId, in both directions.
 * Either method throws on a null source or target before any copy.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.game.dto.GameFinishFocusNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GameFinishFocusNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.game.dto.GameFinishFocusNotify target, GameFinishFocusNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null gamePlayerId here overwrites the domain value with null.
				target.gamePlayerId = source.gamePlayerId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.game.dto.GameFinishFocusNotify source, GameFinishFocusNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// In this direction a null is skipped, leaving an earlier id of a reused message
				// in place.
				if (source.gamePlayerId != null)
				{
					target.gamePlayerId = source.gamePlayerId;
				}
			}
		}
	}
}
