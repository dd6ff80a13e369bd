/*
 * Copies the logic id of a show-UI notice between the domain object and its protobuf wire message,
 * in either direction.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityUIShowNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ActivityUIShowNotifyConverter
		{
			/// <summary>
			/// The null checks run first, so a call that throws leaves the target unchanged.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityUIShowNotify target, ActivityUIShowNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.logicId = source.logicId;
			}

			/// <summary>
			/// Overwrites the wire message's logicId with the domain value.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityUIShowNotify source, ActivityUIShowNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.logicId = source.logicId;
			}
		}
	}
}
