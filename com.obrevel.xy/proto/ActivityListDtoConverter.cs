/*
 * Moves an activity list response between its domain object and its protobuf wire message. The
 * base-class response fields go through GeneralResponseConverter, and each activity goes through
 * ActivityDtoConverter into a newly built object. fillFrom replaces the target's list, while
 * fillInto appends to the list the wire message already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityListDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentActivityListDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class ActivityListDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityListDto target, ActivityListDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the wire message carries no parent part, the target's base-class fields
				// keep the values they already had.
				if (source.parentActivityListDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentActivityListDto);
				}
				if (source.activities != null)
				{
					// A fresh list is attached before it is filled, so three wire activities give
					// a target list of exactly three new objects, whatever the target held before.
					List<global::com.obrevel.xy.modules.receive.dto.ActivityDto> list = new List<global::com.obrevel.xy.modules.receive.dto.ActivityDto>();
					target.activities = list;
					foreach (ActivityDto cur in source.activities)
					{
						global::com.obrevel.xy.modules.receive.dto.ActivityDto value = new global::com.obrevel.xy.modules.receive.dto.ActivityDto();
						ActivityDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null wire list still yields an empty list, so target.activities is never
					// left null.
					target.activities = new List<global::com.obrevel.xy.modules.receive.dto.ActivityDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityListDto source, ActivityListDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent part is created only if it is missing; an existing one is reused and
				// overwritten field by field.
				if (target.parentActivityListDto == null)
				{
					target.parentActivityListDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentActivityListDto);
				if (source.activities != null)
				{
					// Elements are added to the target's current list, so filling the same message
					// twice doubles its entries.
					foreach (global::com.obrevel.xy.modules.receive.dto.ActivityDto cur in source.activities)
					{
						ActivityDto msg = new ActivityDto();
						ActivityDtoConverter.fillInto(cur, msg);
						target.activities.Add(msg);
					}
				}
			}
		}
	}
}
