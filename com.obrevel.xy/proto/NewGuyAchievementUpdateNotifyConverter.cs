/*
 * Copies the achievement id and state of a new-player achievement update between its model and its
 * protobuf message, one method per direction. Both fields are integers, so each direction
 * overwrites both of them. Each method throws ArgumentNullException when either argument is null,
 * before any field is written.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.dto.NewGuyAchievementUpdateNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class NewGuyAchievementUpdateNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementUpdateNotify target, NewGuyAchievementUpdateNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.achievementId = source.achievementId;
				target.state = source.state;
			}

			/// <summary>
			/// The model is the first parameter here and the message is written, the reverse of
			/// fillFrom.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementUpdateNotify source, NewGuyAchievementUpdateNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.achievementId = source.achievementId;
				target.state = source.state;
			}
		}
	}
}
