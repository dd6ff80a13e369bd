/*
 * Copies charm and traceTypeId between the CharmUpdateNotify dto and its wire message in either
 * direction; there are no nested objects or lists, so each call is a plain field copy.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.CharmUpdateNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class CharmUpdateNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.CharmUpdateNotify target, CharmUpdateNotify source)
			{
				// source is tested before target, so when both are null the exception reports
				// source.
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.charm = source.charm;
				target.traceTypeId = source.traceTypeId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.CharmUpdateNotify source, CharmUpdateNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.charm = source.charm;
				target.traceTypeId = source.traceTypeId;
			}
		}
	}
}
