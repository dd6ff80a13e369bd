/*
 * Copies the activity id and the logic id of a reward-received notice between the domain object
 * and its protobuf wire message, in either direction.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityRewardReceiveNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ActivityRewardReceiveNotifyConverter
		{
			/// <summary>
			/// Reads a received wire message into the domain object. A null source or target throws
			/// ArgumentNullException before any field is written.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityRewardReceiveNotify target, ActivityRewardReceiveNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.activityId = source.activityId;
				target.logicId = source.logicId;
			}

			/// <summary>
			/// Fills a wire message from the domain object, overwriting both ids.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityRewardReceiveNotify source, ActivityRewardReceiveNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.activityId = source.activityId;
				target.logicId = source.logicId;
			}
		}
	}
}
