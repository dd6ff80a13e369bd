/*
 * Converts an escort buff notification both ways. fillFrom copies playerId and opType as they are,
 * including a null playerId. fillInto copies opType on every call but copies playerId only when it
 * is set.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.escort.dto.EscortBuffNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class EscortBuffNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.escort.dto.EscortBuffNotify target, EscortBuffNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.playerId = source.playerId;
				target.opType = source.opType;
			}

			public static void fillInto(global::com.obrevel.xy.modules.escort.dto.EscortBuffNotify source, EscortBuffNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Skipping null leaves an earlier playerId in a reused message instead of clearing
				// it.
				if (source.playerId != null)
				{
					target.playerId = source.playerId;
				}
				target.opType = source.opType;
			}
		}
	}
}
