/*
 * Copies a tower rank entry between the module DTO and its protobuf message, in both directions.
 * Each method checks its two arguments for null, then copies the base part, then the nested player
 * through ShortXYPlayerDtoConverter, then the three integers. fillFrom fills the DTO from a
 * message, and fillInto fills a message from the DTO.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.tower.dto.TowerRankDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentTowerRankDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class TowerRankDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.tower.dto.TowerRankDto target, TowerRankDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message without a parent part leaves the DTO's base fields as they were.
				if (source.parentTowerRankDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentTowerRankDto);
				}
				// When the message has no player, target.playerDto keeps its old value; it is not
				// set to null.
				if (source.playerDto != null)
				{
					// A new DTO is built and then assigned, so an existing player on the target is
					// replaced, not merged.
					global::com.obrevel.xy.modules.player.dto.ShortXYPlayerDto value = new global::com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
					ShortXYPlayerDtoConverter.fillFrom(value, source.playerDto);
					target.playerDto = value;
				}
				target.combatPower = source.combatPower;
				target.top = source.top;
				target.rank = source.rank;
			}

			public static void fillInto(global::com.obrevel.xy.modules.tower.dto.TowerRankDto source, TowerRankDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTowerRankDto == null)
				{
					target.parentTowerRankDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentTowerRankDto);
				// A null player on the DTO leaves the message's playerDto as it was.
				if (source.playerDto != null)
				{
					ShortXYPlayerDto msg = new ShortXYPlayerDto();
					ShortXYPlayerDtoConverter.fillInto(source.playerDto, msg);
					target.playerDto = msg;
				}
				// The integers are copied unchecked, so zero and negative values pass through
				// unchanged.
				target.combatPower = source.combatPower;
				target.top = source.top;
				target.rank = source.rank;
			}
		}
	}
}
