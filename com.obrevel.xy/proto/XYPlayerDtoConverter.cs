/*
 * Writes a player record from the player DTO into its protobuf message, in one direction only. The
 * fields inherited from GeneralResponse go through GeneralResponseConverter via parentXYPlayerDto.
 * Scalars are then copied directly, and reference fields only when non-null. Each nested object,
 * such as wealth, VIP, lineup, mount, config, dress and on-hook data, is built as a new message by
 * its own converter. List fields are appended element by element onto the message's existing
 * lists.
 */
using com.obrevel.xy.modules.player.dto;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class XYPlayerDtoConverter
		{
			public static void fillInto(com.obrevel.xy.modules.player.dto.XYPlayerDto source, com.obrevel.xy.proto.XYPlayerDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created on demand, so the general response fields are
				// always written first.
				if (target.parentXYPlayerDto == null)
				{
					target.parentXYPlayerDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentXYPlayerDto);
				// id, nickname, guildId and guildName are written only when non-null. A null value
				// keeps whatever the message held before.
				if (source.id != null)
				{
					target.id = source.id;
				}
				if (source.nickname != null)
				{
					target.nickname = source.nickname;
				}
				target.grade = source.grade;
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.moveSpeed = source.moveSpeed;
				target.titleId = source.titleId;
				// Title ids, equipment, buffs and plot ids are appended onto the message's lists.
				// A message filled earlier keeps its old entries ahead of the new ones, and a null
				// list on the DTO adds nothing.
				if (source.titleIds != null)
				{
					foreach (int iter in source.titleIds)
					{
						target.titleIds.Add(iter);
					}
				}
				target.gender = source.gender;
				if (source.equipmentDtos != null)
				{
					// Each equipment DTO is converted into a new EquipmentDto message. A null
					// element reaches EquipmentDtoConverter.fillInto as source and throws
					// ArgumentNullException, after the fields before it have been written.
					foreach (com.obrevel.xy.modules.player.dto.EquipmentDto iter in source.equipmentDtos)
					{
						com.obrevel.xy.proto.EquipmentDto item;
						item = new com.obrevel.xy.proto.EquipmentDto();
						EquipmentDtoConverter.fillInto(iter, item);
						target.equipmentDtos.Add(item);
					}
				}
				// Nested objects are replaced with a newly built message rather than filled in
				// place. When the DTO field is null, the message keeps whatever it already had.
				if (source.wealth != null)
				{
					com.obrevel.xy.proto.WealthNotify item;
					item = new com.obrevel.xy.proto.WealthNotify();
					WealthNotifyConverter.fillInto(source.wealth, item);
					target.wealth = item;
				}
				if (source.vip != null)
				{
					com.obrevel.xy.proto.VipDto item;
					item = new com.obrevel.xy.proto.VipDto();
					VipDtoConverter.fillInto(source.vip, item);
					target.vip = item;
				}
				if (source.lineupDto != null)
				{
					com.obrevel.xy.proto.LineupDto item;
					item = new com.obrevel.xy.proto.LineupDto();
					LineupDtoConverter.fillInto(source.lineupDto, item);
					target.lineupDto = item;
				}
				target.night = source.night;
				if (source.guildId != null)
				{
					target.guildId = source.guildId;
				}
				if (source.guildName != null)
				{
					target.guildName = source.guildName;
				}
				if (source.buffs != null)
				{
					// Buffs are converted element by element into new PlayerBuffNotify messages,
					// in the DTO's order.
					foreach (com.obrevel.xy.modules.player.dto.PlayerBuffNotify iter in source.buffs)
					{
						com.obrevel.xy.proto.PlayerBuffNotify item;
						item = new com.obrevel.xy.proto.PlayerBuffNotify();
						PlayerBuffNotifyConverter.fillInto(iter, item);
						target.buffs.Add(item);
					}
				}
				if (source.playerPlots != null)
				{
					foreach (int iter in source.playerPlots)
					{
						target.playerPlots.Add(iter);
					}
				}
				target.exp = source.exp;
				if (source.mountDto != null)
				{
					com.obrevel.xy.proto.PlayerMountDto item;
					item = new com.obrevel.xy.proto.PlayerMountDto();
					PlayerMountDtoConverter.fillInto(source.mountDto, item);
					target.mountDto = item;
				}
				// The type, hero, shot, plot, purchase time and deposit fields are plain
				// assignments, written even when zero.
				target.type = source.type;
				target.heroId = source.heroId;
				target.shotId = source.shotId;
				target.plotId = source.plotId;
				target.boughtPointTime = source.boughtPointTime;
				target.deposit = source.deposit;
				if (source.configDto != null)
				{
					com.obrevel.xy.proto.PlayerConfigDto item;
					item = new com.obrevel.xy.proto.PlayerConfigDto();
					PlayerConfigDtoConverter.fillInto(source.configDto, item);
					target.configDto = item;
				}
				target.serviceId = source.serviceId;
				target.uid = source.uid;
				if (source.dress != null)
				{
					com.obrevel.xy.proto.PlayerDressDto item;
					item = new com.obrevel.xy.proto.PlayerDressDto();
					PlayerDressDtoConverter.fillInto(source.dress, item);
					target.dress = item;
				}
				target.charm = source.charm;
				target.stairId = source.stairId;
				if (source.gameOnHookDto != null)
				{
					com.obrevel.xy.proto.PlayerGameOnHookDto item;
					item = new com.obrevel.xy.proto.PlayerGameOnHookDto();
					PlayerGameOnHookDtoConverter.fillInto(source.gameOnHookDto, item);
					target.gameOnHookDto = item;
				}
				// The last three scalars are copied unconditionally, so a zero on the DTO
				// overwrites any earlier value on the message.
				target.gameOverTimes = source.gameOverTimes;
				target.newDepositTotal = source.newDepositTotal;
				target.offlineTime = source.offlineTime;
			}
		}
	}
}
