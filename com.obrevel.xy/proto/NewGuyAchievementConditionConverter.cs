/*
 * Copies a new-player achievement condition between its model and its protobuf message. fillFrom
 * overwrites every model field and gives the model a fresh copy of logicParams, or an empty list
 * when the message holds null. fillInto keeps the message's memo when the model's memo is null,
 * and it appends the parameters to whatever the message list already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.data.NewGuyAchievementCondition
		/// to and from its wire message, field by field.
		/// </summary>
		public static class NewGuyAchievementConditionConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.data.NewGuyAchievementCondition target, NewGuyAchievementCondition source)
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
				target.achievementId = source.achievementId;
				target.memo = source.memo;
				target.logicId = source.logicId;
				if (source.logicParams != null)
				{
					// A separate copy, so edits to the model's list do not change the message.
					target.logicParams = new List<float>(source.logicParams);
				}
				else
				{
					target.logicParams = new List<float>();
				}
				target.version = source.version;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.data.NewGuyAchievementCondition source, NewGuyAchievementCondition target)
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
				target.achievementId = source.achievementId;
				// A null memo leaves the message's memo as it was, whereas fillFrom copies a null
				// memo across.
				if (source.memo != null)
				{
					target.memo = source.memo;
				}
				target.logicId = source.logicId;
				if (source.logicParams != null)
				{
					// Appends: filling a message that holds [1.0] from a model with [2.0] gives
					// [1.0, 2.0].
					target.logicParams.AddRange(source.logicParams);
				}
				target.version = source.version;
			}
		}
	}
}
