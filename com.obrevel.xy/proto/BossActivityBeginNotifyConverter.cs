/*
 * Copies the boss-activity begin notice between its domain object and its protobuf-net message, in
 * either direction. fillFrom writes into the domain object and fillInto writes into the wire
 * message, and each copies the single remainTime value.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.boss.dto.BossActivityBeginNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class BossActivityBeginNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityBeginNotify target, BossActivityBeginNotify source)
			{
				// The source is checked before the target, so a call with both arguments null
				// reports the source.
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.remainTime = source.remainTime;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityBeginNotify source, BossActivityBeginNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.remainTime = source.remainTime;
			}
		}
	}
}
