/*
 * Copies a new-player achievement's id, name and item config id between its model and its protobuf
 * message. fillFrom copies every field, null name included. fillInto keeps the message's existing
 * name when the model's name is null. Both methods throw ArgumentNullException on a null argument
 * before writing anything.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.data.NewGuyAchievement
		/// to and from its wire message, field by field.
		/// </summary>
		public static class NewGuyAchievementConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.data.NewGuyAchievement target, NewGuyAchievement source)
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
				target.name = source.name;
				target.itemConfigId = source.itemConfigId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.data.NewGuyAchievement source, NewGuyAchievement target)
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
				// A null name leaves the message's name unchanged instead of clearing it.
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.itemConfigId = source.itemConfigId;
			}
		}
	}
}
