/*
 * Converts an achievement list and its expiry time between the domain object and the wire message,
 * with the inherited response fields carried in a nested GeneralResponse.
 * NewGuyAchievementDtoConverter converts each achievement separately into a newly created object.
 * fillFrom rebuilds the domain list from scratch, while fillInto appends to the message list,
 * which the message class creates empty.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.dto.PlayerNewGuyAchievementDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerNewGuyAchievementDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerNewGuyAchievementDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.dto.PlayerNewGuyAchievementDto target, PlayerNewGuyAchievementDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a nested parent message, the target's inherited fields are left as they
				// were, not reset.
				if (source.parentPlayerNewGuyAchievementDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerNewGuyAchievementDto);
				}
				if (source.achievements != null)
				{
					// A fresh list replaces any earlier one, so repeated fillFrom calls do not
					// accumulate achievements.
					List<global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto> list = new List<global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto>();
					target.achievements = list;
					foreach (NewGuyAchievementDto cur in source.achievements)
					{
						global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto value = new global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto();
						NewGuyAchievementDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.achievements = new List<global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto>();
				}
				target.expireAt = source.expireAt;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.dto.PlayerNewGuyAchievementDto source, PlayerNewGuyAchievementDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// fillInto writes the inherited fields on every call, so it first creates the
				// nested message to give GeneralResponseConverter somewhere to put them.
				if (target.parentPlayerNewGuyAchievementDto == null)
				{
					target.parentPlayerNewGuyAchievementDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerNewGuyAchievementDto);
				if (source.achievements != null)
				{
					// target.achievements must be non-null here; existing entries stay, and the
					// converted ones follow them.
					foreach (global::com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto cur in source.achievements)
					{
						NewGuyAchievementDto msg = new NewGuyAchievementDto();
						NewGuyAchievementDtoConverter.fillInto(cur, msg);
						target.achievements.Add(msg);
					}
				}
				target.expireAt = source.expireAt;
			}
		}
	}
}
