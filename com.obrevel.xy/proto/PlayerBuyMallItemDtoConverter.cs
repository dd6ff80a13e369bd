/*
 * Copies three int fields and the long residueSaleSeconds between the domain PlayerBuyMallItemDto
 * and its protobuf message. fillFrom reads a message into an existing domain object, and fillInto
 * writes a domain object into an existing message. Both throw ArgumentNullException for a null
 * argument, checking source first. PlayerBuyMallItemListDtoConverter calls these once per list
 * element.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerBuyMallItemDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerBuyMallItemDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto target, PlayerBuyMallItemDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the parent block is absent, the target's inherited fields stay as they were
				// and only the four own fields change.
				if (source.parentPlayerBuyMallItemDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerBuyMallItemDto);
				}
				target.mallItemId = source.mallItemId;
				target.mallItemCount = source.mallItemCount;
				target.serverResidue = source.serverResidue;
				target.residueSaleSeconds = source.residueSaleSeconds;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto source, PlayerBuyMallItemDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Created on demand so the base converter always has a message to write into.
				if (target.parentPlayerBuyMallItemDto == null)
				{
					target.parentPlayerBuyMallItemDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerBuyMallItemDto);
				target.mallItemId = source.mallItemId;
				target.mallItemCount = source.mallItemCount;
				target.serverResidue = source.serverResidue;
				target.residueSaleSeconds = source.residueSaleSeconds;
			}
		}
	}
}
