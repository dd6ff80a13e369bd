/*
 * Converts a tower rank list between the module DTO and its protobuf message. Each entry goes
 * through TowerRankDtoConverter, so every element gets the same per-entry handling. The two
 * directions treat the list differently: fillFrom replaces the DTO's list, while fillInto adds to
 * the message's list.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.tower.dto.TowerRankListDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentTowerRankListDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class TowerRankListDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.tower.dto.TowerRankListDto target, TowerRankListDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTowerRankListDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentTowerRankListDto);
				}
				// After this call the DTO's ranks are never null: they are a new list built from
				// the message, or an empty one when the message has none.
				if (source.ranks != null)
				{
					List<global::com.obrevel.xy.modules.tower.dto.TowerRankDto> list = new List<global::com.obrevel.xy.modules.tower.dto.TowerRankDto>();
					// The list is attached before the loop. If one entry's conversion throws, for
					// example on a null element, target.ranks still holds the entries converted so
					// far.
					target.ranks = list;
					foreach (TowerRankDto cur in source.ranks)
					{
						global::com.obrevel.xy.modules.tower.dto.TowerRankDto value = new global::com.obrevel.xy.modules.tower.dto.TowerRankDto();
						TowerRankDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.ranks = new List<global::com.obrevel.xy.modules.tower.dto.TowerRankDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.tower.dto.TowerRankListDto source, TowerRankListDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTowerRankListDto == null)
				{
					target.parentTowerRankListDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentTowerRankListDto);
				// fillInto appends rather than replaces. A reused message that already holds 3
				// ranks ends with 5 after a source with 2, and a null source list adds nothing.
				if (source.ranks != null)
				{
					foreach (global::com.obrevel.xy.modules.tower.dto.TowerRankDto cur in source.ranks)
					{
						TowerRankDto msg = new TowerRankDto();
						TowerRankDtoConverter.fillInto(cur, msg);
						// target.ranks starts as the empty list from the message's field
						// initializer.
						target.ranks.Add(msg);
					}
				}
			}
		}
	}
}
