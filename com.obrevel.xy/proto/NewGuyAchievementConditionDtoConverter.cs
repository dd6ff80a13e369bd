/*
 * Copies a new-player achievement condition DTO between its model and its protobuf message. The
 * base part goes through GeneralResponseConverter, and after that the two integer fields are
 * copied. In fillFrom a missing parent message leaves the model's base fields untouched. In
 * fillInto the parent message is created when absent, so the base part is always written.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentNewGuyAchievementConditionDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class NewGuyAchievementConditionDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto target, NewGuyAchievementConditionDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message without its parent part changes only conditionId and state on the
				// model.
				if (source.parentNewGuyAchievementConditionDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentNewGuyAchievementConditionDto);
				}
				target.conditionId = source.conditionId;
				target.state = source.state;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto source, NewGuyAchievementConditionDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// GeneralResponseConverter.fillInto needs an existing message to write into; one
				// already present is reused.
				if (target.parentNewGuyAchievementConditionDto == null)
				{
					target.parentNewGuyAchievementConditionDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentNewGuyAchievementConditionDto);
				target.conditionId = source.conditionId;
				target.state = source.state;
			}
		}
	}
}
