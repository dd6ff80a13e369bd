/*
 * Copies the single id field between the receive-side ActivityExpiredNotify domain object and its
 * protobuf wire message, in either direction.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityExpiredNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ActivityExpiredNotifyConverter
		{
			/// <summary>
			/// Reads a received wire message into the domain object. Both arguments must be
			/// non-null, or ArgumentNullException is thrown before anything is written.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityExpiredNotify target, ActivityExpiredNotify source)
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
			}

			/// <summary>
			/// Writes the domain object into the wire message, running the same null checks and
			/// then overwriting the id.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityExpiredNotify source, ActivityExpiredNotify target)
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
			}
		}
	}
}
