/*
 * Copies a reward entry between its domain object and its wire message: first the base-class
 * response fields through GeneralResponseConverter, then rank, the two integer lists and
 * receiveState. fillFrom gives the target its own copies of the lists, while fillInto appends to
 * the lists the wire message already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentActivityRewardItemDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class ActivityRewardItemDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto target, ActivityRewardItemDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentActivityRewardItemDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentActivityRewardItemDto);
				}
				target.rank = source.rank;
				if (source.itemId != null)
				{
					// The list is copied, so later changes to the wire message's list do not reach
					// the target; a null list becomes an empty one.
					target.itemId = new List<int>(source.itemId);
				}
				else
				{
					target.itemId = new List<int>();
				}
				if (source.itemCount != null)
				{
					target.itemCount = new List<int>(source.itemCount);
				}
				else
				{
					target.itemCount = new List<int>();
				}
				target.receiveState = source.receiveState;
			}

			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto source, ActivityRewardItemDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// An existing parent part is reused; otherwise one is created before
				// GeneralResponseConverter fills it.
				if (target.parentActivityRewardItemDto == null)
				{
					target.parentActivityRewardItemDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentActivityRewardItemDto);
				target.rank = source.rank;
				if (source.itemId != null)
				{
					// AddRange appends: a fresh message given itemId [5, 7] ends with [5, 7], but
					// one already holding [5] ends with [5, 5, 7].
					target.itemId.AddRange(source.itemId);
				}
				if (source.itemCount != null)
				{
					target.itemCount.AddRange(source.itemCount);
				}
				target.receiveState = source.receiveState;
			}
		}
	}
}
