/*
 * Copies a new-player achievement DTO, together with its list of condition DTOs, between its model
 * and its protobuf message. Each direction first handles the GeneralResponse base part, then
 * copies achievementId and state, then converts each condition one by one with
 * NewGuyAchievementConditionDtoConverter. fillFrom replaces the model's condition list with a new
 * one, while fillInto appends converted conditions to the message's existing list.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentNewGuyAchievementDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class NewGuyAchievementDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto target, NewGuyAchievementDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent message, the model's base fields keep their old values.
				if (source.parentNewGuyAchievementDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentNewGuyAchievementDto);
				}
				target.achievementId = source.achievementId;
				target.state = source.state;
				if (source.conditions != null)
				{
					List<global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto> list = new List<global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto>();
					// The new list is attached before it is filled, so if a nested conversion
					// throws, the model keeps the conditions converted up to that point.
					target.conditions = list;
					foreach (NewGuyAchievementConditionDto cur in source.conditions)
					{
						// Each message condition becomes a new model object, so a message with two
						// conditions yields two new models in the same order.
						global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto value = new global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto();
						NewGuyAchievementConditionDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null list in the message still gives the model an empty list, never null.
					target.conditions = new List<global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto source, NewGuyAchievementDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentNewGuyAchievementDto == null)
				{
					// Created only when absent, so GeneralResponseConverter.fillInto always has an
					// object to write into.
					target.parentNewGuyAchievementDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentNewGuyAchievementDto);
				target.achievementId = source.achievementId;
				target.state = source.state;
				// A null model list adds nothing, and any conditions the message already holds are
				// kept.
				if (source.conditions != null)
				{
					foreach (global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto cur in source.conditions)
					{
						// A fresh message for each condition; appended after those already
						// present, so filling the same message twice duplicates them.
						NewGuyAchievementConditionDto msg = new NewGuyAchievementConditionDto();
						NewGuyAchievementConditionDtoConverter.fillInto(cur, msg);
						target.conditions.Add(msg);
					}
				}
			}
		}
	}
}
