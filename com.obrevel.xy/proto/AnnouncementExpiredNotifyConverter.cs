/*
 * Copies the id of an expired announcement between the domain notice and its protobuf wire
 * message, in either direction.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.AnnouncementExpiredNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class AnnouncementExpiredNotifyConverter
		{
			/// <summary>
			/// Reads the wire message into the domain object. A null argument throws
			/// ArgumentNullException before the id is set.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.AnnouncementExpiredNotify target, AnnouncementExpiredNotify source)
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
			/// Writes the domain id into the wire message after the same null checks.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.AnnouncementExpiredNotify source, AnnouncementExpiredNotify target)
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
