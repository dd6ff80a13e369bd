/*
 * Copies an activity DTO between the game's class and its protobuf wire message in both
 * directions. fillFrom reads a wire message into the game object, and fillInto writes the game
 * object into a wire message. Fields of the game class's base type travel in a nested parent
 * message that GeneralResponseConverter handles. Reward items and player ranks are converted one
 * by one through their own converters. Both methods throw ArgumentNullException when either
 * argument is null.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentActivityDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class ActivityDtoConverter
		{
			/// <summary>
			/// Overwrites target from source. Both list fields get brand-new lists, so target keeps
			/// none of the items it held before.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityDto target, ActivityDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the parent message is absent, target's base fields are left as they were.
				if (source.parentActivityDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentActivityDto);
				}
				target.id = source.id;
				target.subject = source.subject;
				target.type = source.type;
				target.summary = source.summary;
				target.descs = source.descs;
				target.logicId = source.logicId;
				target.activityBeginTime = source.activityBeginTime;
				target.activityEndTime = source.activityEndTime;
				target.rewardBeginTime = source.rewardBeginTime;
				target.rewardEndTime = source.rewardEndTime;
				target.remarks = source.remarks;
				target.hasCompleted = source.hasCompleted;
				if (source.rewardItemDto != null)
				{
					// The new list is assigned to target before it is filled. Each element is a
					// new game object filled by ActivityRewardItemDtoConverter.
					List<global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto> list = new List<global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto>();
					target.rewardItemDto = list;
					foreach (ActivityRewardItemDto cur in source.rewardItemDto)
					{
						global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto value = new global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto();
						ActivityRewardItemDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A missing wire list becomes an empty list, so code that reads target can
					// skip null checks on rewardItemDto and activityPlayerRanks.
					target.rewardItemDto = new List<global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto>();
				}
				if (source.activityPlayerRanks != null)
				{
					List<global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto> list = new List<global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto>();
					target.activityPlayerRanks = list;
					foreach (ActivityPlayerRankDto cur in source.activityPlayerRanks)
					{
						global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto value = new global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto();
						ActivityPlayerRankDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.activityPlayerRanks = new List<global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto>();
				}
			}

			/// <summary>
			/// Writes a game object into an existing wire message. Scalar fields are always copied,
			/// while null strings are skipped and leave target's old value.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityDto source, ActivityDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created on demand so the base fields always have somewhere
				// to go.
				if (target.parentActivityDto == null)
				{
					target.parentActivityDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentActivityDto);
				target.id = source.id;
				if (source.subject != null)
				{
					target.subject = source.subject;
				}
				target.type = source.type;
				if (source.summary != null)
				{
					target.summary = source.summary;
				}
				if (source.descs != null)
				{
					target.descs = source.descs;
				}
				target.logicId = source.logicId;
				target.activityBeginTime = source.activityBeginTime;
				target.activityEndTime = source.activityEndTime;
				target.rewardBeginTime = source.rewardBeginTime;
				target.rewardEndTime = source.rewardEndTime;
				if (source.remarks != null)
				{
					target.remarks = source.remarks;
				}
				target.hasCompleted = source.hasCompleted;
				// Each converted item is appended to the list target already holds rather than
				// replacing that list. For example, a target that already has 2 reward items ends
				// with 5 when source has 3.
				if (source.rewardItemDto != null)
				{
					foreach (global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto cur in source.rewardItemDto)
					{
						ActivityRewardItemDto msg = new ActivityRewardItemDto();
						ActivityRewardItemDtoConverter.fillInto(cur, msg);
						target.rewardItemDto.Add(msg);
					}
				}
				// Ranks follow the same pattern as the reward items: each one is appended after
				// being converted by ActivityPlayerRankDtoConverter.
				if (source.activityPlayerRanks != null)
				{
					foreach (global::com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto cur in source.activityPlayerRanks)
					{
						ActivityPlayerRankDto msg = new ActivityPlayerRankDto();
						ActivityPlayerRankDtoConverter.fillInto(cur, msg);
						target.activityPlayerRanks.Add(msg);
					}
				}
			}
		}
	}
}
