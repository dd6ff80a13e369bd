/*
 * Copies field values between the module types under com.obrevel.xy.modules and their same-named
 * counterpart types, with one static converter class per type pair. Each fillFrom takes (target,
 * source) and copies from the counterpart into the module object, and each fillInto takes (source,
 * target) and copies the module object into the counterpart. Base-type fields go through a
 * parent-named field on the counterpart: fillFrom hands that parent object to the base converter
 * only when it is set, while fillInto creates it when missing and passes the module object itself
 * to the base converter. Nested objects and list elements are converted one by one through their
 * own converters, and lists are handled differently in each direction: fillFrom installs a fresh
 * list, while fillInto appends to the counterpart's existing list. Callers allocate both objects,
 * and these converters keep no state of their own.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.proto;

namespace com.obrevel.xy.proto {
	public partial class ProtobufConverterNet {
		public static partial class ResourceNpcStateDtoConverter {
			/// <summary>
			/// Writes a module ResourceNpcStateDto into its counterpart. The own fields and seats
			/// are copied first, and then the inherited NpcStateDto part is filled through the
			/// nested parent object.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.scene.dto.ResourceNpcStateDto source, ResourceNpcStateDto target) {
				// The string is passed to the ArgumentNullException constructor as the parameter
				// name, so it shows up as ParamName rather than as the message text. Every
				// converter below uses the same pair of checks.
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.remainResources = source.remainResources; // int remainResources 可用变量：source.remainResources/target.remainResources
				// A null source.seats skips the loop and leaves target.seats as it is. Otherwise
				// each seat becomes a new ResourceSeatDto filled by ResourceSeatDtoConverter.
				if (source.seats != null) { // 如果是列表类型的数据就首先判断是否为空
					foreach (var item in source.seats) {
						var value = new ResourceSeatDto();
						ProtobufConverterNet.ResourceSeatDtoConverter.fillInto(item, value);
						// This appends to the target's existing list and never clears it first. A
						// target that already holds 2 seats and receives 3 ends up with 5. The
						// list must already be non-null.
						target.seats.Add(value);
					}
				}

				/// 继承，向上逐级调用
				if (target.parentResourceNpcStateDto == null) {
					// An existing parent object is reused and only overwritten field by field. A
					// new NpcStateDto is created only when none is present yet.
					target.parentResourceNpcStateDto = new NpcStateDto();
				}
				// The module source itself is passed, so NpcStateDtoConverter reads the inherited
				// fields straight from it and writes them into the nested parent object.
				ProtobufConverterNet.NpcStateDtoConverter.fillInto(source, target.parentResourceNpcStateDto);
			}
		}

		/// <summary>
		/// Has no own fields to copy. Both directions only move the inherited PvpGameVideo part
		/// through the parentGuildBattlePvpGameVideo field.
		/// </summary>
		public static class GuildBattlePvpGameVideoConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo target, GuildBattlePvpGameVideo source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentGuildBattlePvpGameVideo != null) {
					// When the counterpart has no parent object, nothing is copied and the
					// target's inherited fields keep their previous values.
					ProtobufConverterNet.PvpGameVideoConverter.fillFrom(target, source.parentGuildBattlePvpGameVideo);
				}

			}

			/// <summary>
			/// Always leaves the counterpart with a non-null parentGuildBattlePvpGameVideo, because
			/// one is created if it is missing before PvpGameVideoConverter fills it.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo source, GuildBattlePvpGameVideo target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentGuildBattlePvpGameVideo == null) {
					target.parentGuildBattlePvpGameVideo = new PvpGameVideo();
				}
				ProtobufConverterNet.PvpGameVideoConverter.fillInto(source, target.parentGuildBattlePvpGameVideo);

			}
		}

		public static class GuildBattleEndNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleEndNotify target, GuildBattleEndNotify source) {
			}

			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleEndNotify source, GuildBattleEndNotify target) {
			}
		}

		/// <summary>
		/// Copies two ints, npcId and remainResource, the same way in both directions. There are no
		/// nested objects or lists, so a copy out and back returns the same values.
		/// </summary>
		public static class ResourcePointUpdateNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.ResourcePointUpdateNotify target, ResourcePointUpdateNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.npcId = source.npcId; // int npcId 可用变量：source.npcId/target.npcId
				target.remainResource = source.remainResource; // int remainResource 可用变量：source.remainResource/target.remainResource

			}

			public static void fillInto(com.obrevel.xy.modules.guild.dto.ResourcePointUpdateNotify source, ResourcePointUpdateNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.npcId = source.npcId; // int npcId 可用变量：source.npcId/target.npcId
				target.remainResource = source.remainResource; // int remainResource 可用变量：source.remainResource/target.remainResource

			}
		}

		/// <summary>
		/// NpcGate carries the NpcVariable base part in parentNpcGate, plus a string groupId and
		/// the int coordinates toX and toY.
		/// </summary>
		public static class NpcGateConverter {
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcGate target, NpcGate source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentNpcGate != null) {
					// The base part is copied before the own fields. When parentNpcGate is null,
					// the target's NpcVariable fields are left untouched while groupId, toX and
					// toY are still set.
					ProtobufConverterNet.NpcVariableConverter.fillFrom(target, source.parentNpcGate);
				}
				// groupId is assigned even when it is null, so a null in the counterpart clears
				// the module's value.
				target.groupId = source.groupId; // string groupId 可用变量：source.groupId/target.groupId
				target.toX = source.toX; // int toX 可用变量：source.toX/target.toX
				target.toY = source.toY; // int toY 可用变量：source.toY/target.toY


			}

			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcGate source, NpcGate target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentNpcGate == null) {
					// A new NpcVariable is created only when the counterpart has none, so repeated
					// fillInto calls on one target reuse the same parent object.
					target.parentNpcGate = new NpcVariable();
				}
				ProtobufConverterNet.NpcVariableConverter.fillInto(source, target.parentNpcGate);
				// Unlike the string fields in several converters below, groupId is copied here
				// without a null check, so a null overwrites the counterpart's value.
				target.groupId = source.groupId; // string groupId 可用变量：source.groupId/target.groupId
				target.toX = source.toX; // int toX 可用变量：source.toX/target.toX
				target.toY = source.toY; // int toY 可用变量：source.toY/target.toY

			}
		}

		/// <summary>
		/// Only the inherited PlayerGameReport part is carried, through
		/// parentGuildBattlePvpGameReport. The report type adds no fields of its own.
		/// </summary>
		public static class GuildBattlePvpGameReportConverter {
			public static void fillFrom(com.obrevel.xy.modules.game.dto.GuildBattlePvpGameReport target, GuildBattlePvpGameReport source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentGuildBattlePvpGameReport != null) {
					// Missing parent data leaves all report fields in the target unchanged, and no
					// exception is raised.
					ProtobufConverterNet.PlayerGameReportConverter.fillFrom(target, source.parentGuildBattlePvpGameReport);
				}

			}

			/// <summary>
			/// The module report is handed to PlayerGameReportConverter.fillInto as it is, so its
			/// base-class fields land in the nested PlayerGameReport.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.game.dto.GuildBattlePvpGameReport source, GuildBattlePvpGameReport target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentGuildBattlePvpGameReport == null) {
					target.parentGuildBattlePvpGameReport = new PlayerGameReport();
				}
				ProtobufConverterNet.PlayerGameReportConverter.fillInto(source, target.parentGuildBattlePvpGameReport);

			}
		}

		/// <summary>
		/// Copies the id and the list of item config ids. The list is rebuilt in one direction and
		/// appended in the other.
		/// </summary>
		public static class GuildBattleRankBonusConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.data.GuildBattleRankBonus target, GuildBattleRankBonus source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				// The target always receives a new list, so later changes to it do not touch
				// source.itemConfigIds. For example, source [7, 9] becomes a new target list [7,
				// 9].
				if (source.itemConfigIds != null) { // 如果是列表类型的数据就首先判断是否为空
					var items = new List<int>();
					target.itemConfigIds = items;
					foreach (int item in source.itemConfigIds) {
						items.Add(item);
					}
				} else {
					// A null source list still yields an empty list rather than null, so readers
					// of target.itemConfigIds can iterate without a null check.
					var items = new List<int>(); // 创建一个空的
					target.itemConfigIds = items;
				}

			}

			/// <summary>
			/// Writes id and appends the item config ids to the counterpart. There is no parent
			/// type.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.data.GuildBattleRankBonus source, GuildBattleRankBonus target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				if (source.itemConfigIds != null) { // 如果是列表类型的数据就首先判断是否为空
					foreach (int item in source.itemConfigIds) {
						// Items are added to the counterpart's existing itemConfigIds list, which
						// is expected to be non-null. A list that already holds [1] and receives
						// [7, 9] becomes [1, 7, 9].
						target.itemConfigIds.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Carries a player's guild battle info together with the GeneralResponse base part stored
		/// in parentPlayerGuildBattleInfoDto.
		/// </summary>
		public static class PlayerGuildBattleInfoDtoConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto target, PlayerGuildBattleInfoDto source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentPlayerGuildBattleInfoDto != null) {
					// The GeneralResponse fields are copied only when the counterpart carries a
					// parent object. The seven own fields that follow are copied in every case.
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerGuildBattleInfoDto);
				}
				// In this direction every string, including null, is assigned directly.
				target.playerId = source.playerId; // string playerId 可用变量：source.playerId/target.playerId
				target.nickname = source.nickname; // string nickname 可用变量：source.nickname/target.nickname
				target.winTimes = source.winTimes; // int winTimes 可用变量：source.winTimes/target.winTimes
				target.reliveCd = source.reliveCd; // int reliveCd 可用变量：source.reliveCd/target.reliveCd
				target.guildId = source.guildId; // string guildId 可用变量：source.guildId/target.guildId
				target.rank = source.rank; // int rank 可用变量：source.rank/target.rank
				target.guildName = source.guildName; // string guildName 可用变量：source.guildName/target.guildName


			}

			/// <summary>
			/// The strings playerId, nickname and guildName are copied only when non-null, while
			/// guildId and the ints are always assigned.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto source, PlayerGuildBattleInfoDto target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentPlayerGuildBattleInfoDto == null) {
					// This guarantees a parent object on the counterpart before
					// GeneralResponseConverter writes the base fields into it.
					target.parentPlayerGuildBattleInfoDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerGuildBattleInfoDto);
				// A null playerId keeps whatever value the target already had, so on a fresh
				// target the counterpart's default stays.
				if (source.playerId != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.playerId = source.playerId; // string playerId 可用变量：source.playerId/target.playerId
				}
				if (source.nickname != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.nickname = source.nickname; // string nickname 可用变量：source.nickname/target.nickname
				}
				target.winTimes = source.winTimes; // int winTimes 可用变量：source.winTimes/target.winTimes
				target.reliveCd = source.reliveCd; // int reliveCd 可用变量：source.reliveCd/target.reliveCd
				// No null guard here, unlike the neighbouring strings, so a null guildId is
				// written through.
				target.guildId = source.guildId; // string guildId 可用变量：source.guildId/target.guildId
				target.rank = source.rank; // int rank 可用变量：source.rank/target.rank
				// If source.guildName is null, the target keeps its previous guildName.
				if (source.guildName != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.guildName = source.guildName; // string guildName 可用变量：source.guildName/target.guildName

				}
			}
		}

		/// <summary>
		/// QueueInNotify holds an npc id, a queue position and one nested seat player object.
		/// </summary>
		public static class QueueInNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.QueueInNotify target, QueueInNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.npcId = source.npcId; // int npcId 可用变量：source.npcId/target.npcId
				// A new module SeatPlayerInfoDto is built from the counterpart's playerInfo and
				// replaces the target's reference. When playerInfo is null, the target's existing
				// playerInfo is kept.
				if (source.playerInfo != null) {
					var value = new com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto();
					ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillFrom(value, source.playerInfo);
					target.playerInfo = value;
				}
				target.pos = source.pos; // int pos 可用变量：source.pos/target.pos

			}

			/// <summary>
			/// The nested playerInfo is converted into a new counterpart object, so the target
			/// never shares the module object.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.QueueInNotify source, QueueInNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.npcId = source.npcId; // int npcId 可用变量：source.npcId/target.npcId
				// When source.playerInfo is null, target.playerInfo is left as it was rather than
				// being cleared.
				if (source.playerInfo != null) {
					var value = new SeatPlayerInfoDto();
					ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillInto(source.playerInfo, value);
					target.playerInfo = value;
				}
				target.pos = source.pos; // int pos 可用变量：source.pos/target.pos
			}
		}

		/// <summary>
		/// Shares the layout and handling of QueueInNotifyConverter: npcId and pos are copied
		/// directly, and playerInfo is converted through SeatPlayerInfoDtoConverter.
		/// </summary>
		public static class QueueOutNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.QueueOutNotify target, QueueOutNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.npcId = source.npcId; // int npcId 可用变量：source.npcId/target.npcId
				// Each call allocates a fresh SeatPlayerInfoDto. A null counterpart playerInfo
				// leaves target.playerInfo unchanged.
				if (source.playerInfo != null) {
					var value = new com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto();
					ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillFrom(value, source.playerInfo);
					target.playerInfo = value;
				}
				target.pos = source.pos; // int pos 可用变量：source.pos/target.pos

			}

			/// <summary>
			/// Writes npcId, pos and a newly converted playerInfo into the counterpart.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.QueueOutNotify source, QueueOutNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.npcId = source.npcId; // int npcId 可用变量：source.npcId/target.npcId
				// Skipped when source.playerInfo is null, so the counterpart's earlier playerInfo
				// remains.
				if (source.playerInfo != null) {
					var value = new SeatPlayerInfoDto();
					ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillInto(source.playerInfo, value);
					target.playerInfo = value;
				}
				target.pos = source.pos; // int pos 可用变量：source.pos/target.pos
			}
		}

		/// <summary>
		/// Converts a seat player entry, which has a GeneralResponse base part, a player id, a
		/// guild id and a list of alliance guild ids. It is used by the queue notify converters and
		/// by GateNpcStateDtoConverter.
		/// </summary>
		public static class SeatPlayerInfoDtoConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto target, SeatPlayerInfoDto source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentSeatPlayerInfoDto != null) {
					// Base fields are copied only when parentSeatPlayerInfoDto is set.
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentSeatPlayerInfoDto);
				}
				target.playerId = source.playerId; // string playerId 可用变量：source.playerId/target.playerId
				target.guildId = source.guildId; // string guildId 可用变量：source.guildId/target.guildId
				// A fresh list is installed in both branches, so target.allianceGuildIds is never
				// null afterwards. A null source gives an empty list.
				if (source.allianceGuildIds != null) { // 如果是列表类型的数据就首先判断是否为空
					var items = new List<string>();
					target.allianceGuildIds = items;
					foreach (string item in source.allianceGuildIds) {
						items.Add(item);
					}
				} else {
					var items = new List<string>(); // 创建一个空的
					target.allianceGuildIds = items;
				}

			}

			/// <summary>
			/// Fills the parent GeneralResponse first and then the own fields. The strings are
			/// guarded against null, and the alliance ids are appended.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto source, SeatPlayerInfoDto target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentSeatPlayerInfoDto == null) {
					// Creates the parent only if missing, so the counterpart always has one after
					// this call.
					target.parentSeatPlayerInfoDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSeatPlayerInfoDto);
				// Both playerId and guildId are skipped when null, which leaves the counterpart's
				// current values.
				if (source.playerId != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.playerId = source.playerId; // string playerId 可用变量：source.playerId/target.playerId
				}
				if (source.guildId != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.guildId = source.guildId; // string guildId 可用变量：source.guildId/target.guildId
				}
				// Appends to the counterpart's list without clearing it, and that list must be
				// non-null. Reusing a target that already holds ids keeps the old entries ahead of
				// the new ones.
				if (source.allianceGuildIds != null) { // 如果是列表类型的数据就首先判断是否为空
					foreach (string item in source.allianceGuildIds) {
						target.allianceGuildIds.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Converts a gate npc state, which has an NpcStateDto base part and a queue of seat
		/// players.
		/// </summary>
		public static class GateNpcStateDtoConverter {
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.GateNpcStateDto target, GateNpcStateDto source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentGateNpcStateDto != null) {
					// The NpcStateDto part is copied only when parentGateNpcStateDto is present.
					ProtobufConverterNet.NpcStateDtoConverter.fillFrom(target, source.parentGateNpcStateDto);
				}
				// Builds a new list in which each counterpart entry is converted into a new module
				// SeatPlayerInfoDto. A null queue becomes an empty list, so target.queue is never
				// null afterwards.
				if (source.queue != null) { // 如果是列表类型的数据就首先判断是否为空
					var items = new List<com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto>();
					target.queue = items;
					// Each element is passed to SeatPlayerInfoDtoConverter.fillFrom, which throws
					// on a null element because of its argument check.
					foreach (SeatPlayerInfoDto item in source.queue) {
						var value = new com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto();
						ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillFrom(value, item);
						items.Add(value);
					}
				} else {
					var items = new List<com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto>(); // 创建一个空的
					target.queue = items;
				}

			}

			/// <summary>
			/// Writes the base part into parentGateNpcStateDto and then appends the converted queue
			/// entries.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.scene.dto.GateNpcStateDto source, GateNpcStateDto target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentGateNpcStateDto == null) {
					target.parentGateNpcStateDto = new NpcStateDto();
				}
				// The module object itself supplies the NpcStateDto fields to the nested parent.
				ProtobufConverterNet.NpcStateDtoConverter.fillInto(source, target.parentGateNpcStateDto);
				// Entries are appended to the counterpart's existing queue, one new
				// SeatPlayerInfoDto per source entry. A null source element would throw inside
				// SeatPlayerInfoDtoConverter.fillInto.
				if (source.queue != null) { // 如果是列表类型的数据就首先判断是否为空
					foreach (var item in source.queue) {
						var value = new SeatPlayerInfoDto();
						ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillInto(item, value);
						target.queue.Add(value);
					}
				}
			}
		}

		public static class GuildBattleCleanNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleCleanNotify target, GuildBattleCleanNotify source) {
			}

			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleCleanNotify source, GuildBattleCleanNotify target) {
			}
		}

		/// <summary>
		/// Copies two ints, resource and contribution, directly in both directions.
		/// </summary>
		public static class PlayerCollectResultNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.PlayerCollectResultNotify target, PlayerCollectResultNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.resource = source.resource; // int resource 可用变量：source.resource/target.resource
				target.contribution = source.contribution; // int contribution 可用变量：source.contribution/target.contribution

			}

			public static void fillInto(com.obrevel.xy.modules.guild.dto.PlayerCollectResultNotify source, PlayerCollectResultNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.resource = source.resource; // int resource 可用变量：source.resource/target.resource
				target.contribution = source.contribution; // int contribution 可用变量：source.contribution/target.contribution

			}
		}

		/// <summary>
		/// Carries a single guildId string.
		/// </summary>
		public static class AllyRemoveNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.AllyRemoveNotify target, AllyRemoveNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Assigned as it is, so a null in the counterpart clears the module's guildId.
				target.guildId = source.guildId; // string guildId 可用变量：source.guildId/target.guildId

			}

			/// <summary>
			/// Only a non-null guildId is written. Otherwise the counterpart keeps its earlier
			/// value.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.AllyRemoveNotify source, AllyRemoveNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				if (source.guildId != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.guildId = source.guildId; // string guildId 可用变量：source.guildId/target.guildId

				}
			}
		}

		/// <summary>
		/// Copies an id, a minGrade to maxGrade pair and three string ids. Neither direction checks
		/// that minGrade is at most maxGrade.
		/// </summary>
		public static class CycleRefreshGradeIntervalConverter {
			public static void fillFrom(com.obrevel.xy.modules.mission.data.CycleRefreshGradeInterval target, CycleRefreshGradeInterval source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// All six fields are assigned without null checks, so null strings pass through as
				// null.
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.minGrade = source.minGrade; // int minGrade 可用变量：source.minGrade/target.minGrade
				target.maxGrade = source.maxGrade; // int maxGrade 可用变量：source.maxGrade/target.maxGrade
				target.accpetMissionNpcId = source.accpetMissionNpcId; // string accpetMissionNpcId 可用变量：source.accpetMissionNpcId/target.accpetMissionNpcId
				target.submitMissionNpcId = source.submitMissionNpcId; // string submitMissionNpcId 可用变量：source.submitMissionNpcId/target.submitMissionNpcId
				target.fallItemId = source.fallItemId; // string fallItemId 可用变量：source.fallItemId/target.fallItemId

			}

			/// <summary>
			/// Mirrors fillFrom field for field. There is no parent part and no guarded string in
			/// this direction either.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.CycleRefreshGradeInterval source, CycleRefreshGradeInterval target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.minGrade = source.minGrade; // int minGrade 可用变量：source.minGrade/target.minGrade
				target.maxGrade = source.maxGrade; // int maxGrade 可用变量：source.maxGrade/target.maxGrade
				target.accpetMissionNpcId = source.accpetMissionNpcId; // string accpetMissionNpcId 可用变量：source.accpetMissionNpcId/target.accpetMissionNpcId
				target.submitMissionNpcId = source.submitMissionNpcId; // string submitMissionNpcId 可用变量：source.submitMissionNpcId/target.submitMissionNpcId
				target.fallItemId = source.fallItemId; // string fallItemId 可用变量：source.fallItemId/target.fallItemId
			}
		}

		/// <summary>
		/// Carries a playerId string and the int onHookLastTimes.
		/// </summary>
		public static class GameOnHookTimesUpdNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.gameonhook.dto.GameOnHookTimesUpdNotify target, GameOnHookTimesUpdNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// playerId is copied unconditionally here, including null.
				target.playerId = source.playerId; // string playerId 可用变量：source.playerId/target.playerId
				target.onHookLastTimes = source.onHookLastTimes; // int onHookLastTimes 可用变量：source.onHookLastTimes/target.onHookLastTimes

			}

			public static void fillInto(com.obrevel.xy.modules.gameonhook.dto.GameOnHookTimesUpdNotify source, GameOnHookTimesUpdNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// In this direction a null playerId is skipped, leaving the counterpart's earlier
				// value.
				if (source.playerId != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.playerId = source.playerId; // string playerId 可用变量：source.playerId/target.playerId

				}
				target.onHookLastTimes = source.onHookLastTimes; // int onHookLastTimes 可用变量：source.onHookLastTimes/target.onHookLastTimes
			}
		}

		/// <summary>
		/// Converts a player's on-hook record, which has a GeneralResponse base part, an id and
		/// lastAutoGameTimes.
		/// </summary>
		public static class PlayerGameOnHookDtoConverter {
			public static void fillFrom(com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto target, PlayerGameOnHookDto source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentPlayerGameOnHookDto != null) {
					// Base fields move only when parentPlayerGameOnHookDto is set. id and
					// lastAutoGameTimes are copied regardless.
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerGameOnHookDto);
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.lastAutoGameTimes = source.lastAutoGameTimes; // int lastAutoGameTimes 可用变量：source.lastAutoGameTimes/target.lastAutoGameTimes

			}

			/// <summary>
			/// Ensures the parent GeneralResponse exists, fills it, and then copies id (only if
			/// non-null) and lastAutoGameTimes.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto source, PlayerGameOnHookDto target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentPlayerGameOnHookDto == null) {
					target.parentPlayerGameOnHookDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerGameOnHookDto);
				if (source.id != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.id = source.id; // string id 可用变量：source.id/target.id
				}
				target.lastAutoGameTimes = source.lastAutoGameTimes; // int lastAutoGameTimes 可用变量：source.lastAutoGameTimes/target.lastAutoGameTimes
			}
		}

		/// <summary>
		/// PropsParam_42 adds a single int exp to the PropsParam base part carried in
		/// parentPropsParam_42.
		/// </summary>
		public static class PropsParam_42Converter {
			public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_42 target, PropsParam_42 source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentPropsParam_42 != null) {
					// With no parent object, only exp is copied and the inherited PropsParam
					// fields stay as they were.
					ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_42);
				}
				target.exp = source.exp; // int exp 可用变量：source.exp/target.exp

			}

			/// <summary>
			/// Creates parentPropsParam_42 if needed, fills it through PropsParamConverter, and
			/// then sets exp.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_42 source, PropsParam_42 target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentPropsParam_42 == null) {
					target.parentPropsParam_42 = new PropsParam();
				}
				ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_42);
				target.exp = source.exp; // int exp 可用变量：source.exp/target.exp
			}
		}

		/// <summary>
		/// Copies id, grade, showMulti and actualMulti directly in both directions. The two
		/// multiplier fields are copied separately and are not derived from each other.
		/// </summary>
		public static class GameUIUpConverter {
			public static void fillFrom(com.obrevel.xy.modules.game.data.GameUIUp target, GameUIUp source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.grade = source.grade; // int grade 可用变量：source.grade/target.grade
				target.showMulti = source.showMulti; // int showMulti 可用变量：source.showMulti/target.showMulti
				target.actualMulti = source.actualMulti; // int actualMulti 可用变量：source.actualMulti/target.actualMulti

			}

			public static void fillInto(com.obrevel.xy.modules.game.data.GameUIUp source, GameUIUp target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.grade = source.grade; // int grade 可用变量：source.grade/target.grade
				target.showMulti = source.showMulti; // int showMulti 可用变量：source.showMulti/target.showMulti
				target.actualMulti = source.actualMulti; // int actualMulti 可用变量：source.actualMulti/target.actualMulti
			}
		}

		/// <summary>
		/// Copies the id, the props id and amount, and silver as plain assignments. The id string
		/// is not null-guarded in either direction.
		/// </summary>
		public static class EquipmentRefineConverter {
			public static void fillFrom(com.obrevel.xy.modules.player.data.EquipmentRefine target, EquipmentRefine source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.propsId = source.propsId; // int propsId 可用变量：source.propsId/target.propsId
				target.propsAmount = source.propsAmount; // int propsAmount 可用变量：source.propsAmount/target.propsAmount
				target.silver = source.silver; // int silver 可用变量：source.silver/target.silver

			}

			public static void fillInto(com.obrevel.xy.modules.player.data.EquipmentRefine source, EquipmentRefine target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.propsId = source.propsId; // int propsId 可用变量：source.propsId/target.propsId
				target.propsAmount = source.propsAmount; // int propsAmount 可用变量：source.propsAmount/target.propsAmount
				target.silver = source.silver; // int silver 可用变量：source.silver/target.silver
			}
		}

		/// <summary>
		/// Copies only the bool onOff, which defaults to false on a fresh object.
		/// </summary>
		public static class ChallengeStreakNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeStreakNotify target, ChallengeStreakNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.onOff = source.onOff; // bool onOff 可用变量：source.onOff/target.onOff

			}

			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeStreakNotify source, ChallengeStreakNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.onOff = source.onOff; // bool onOff 可用变量：source.onOff/target.onOff
			}
		}

		/// <summary>
		/// depositTotal is a double and newDepositTotal an int on both sides, so each is copied
		/// without conversion.
		/// </summary>
		public static class DepositNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.player.dto.DepositNotify target, DepositNotify source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.depositTotal = source.depositTotal; // double depositTotal 可用变量：source.depositTotal/target.depositTotal
				target.newDepositTotal = source.newDepositTotal; // int newDepositTotal 可用变量：source.newDepositTotal/target.newDepositTotal

			}

			public static void fillInto(com.obrevel.xy.modules.player.dto.DepositNotify source, DepositNotify target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.depositTotal = source.depositTotal; // double depositTotal 可用变量：source.depositTotal/target.depositTotal
				target.newDepositTotal = source.newDepositTotal; // int newDepositTotal 可用变量：source.newDepositTotal/target.newDepositTotal
			}
		}

		/// <summary>
		/// Carries the SystemNotify base part plus two optional nested objects, an EquipmentDto and
		/// a PlayerInfoNotify.
		/// </summary>
		public static class SystemNoticeNotify_28Converter {
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_28 target, SystemNoticeNotify_28 source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentSystemNoticeNotify_28 != null) {
					// The SystemNotify fields are copied only when parentSystemNoticeNotify_28 is
					// set.
					ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_28);
				}
				// Each nested object is rebuilt as a new module instance only when the counterpart
				// has it. A missing one leaves the target's reference unchanged.
				if (source.equipmentDto != null) {
					var value = new com.obrevel.xy.modules.player.dto.EquipmentDto();
					ProtobufConverterNet.EquipmentDtoConverter.fillFrom(value, source.equipmentDto);
					target.equipmentDto = value;
				}
				if (source.playerInfo != null) {
					var value = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(value, source.playerInfo);
					target.playerInfo = value;
				}

			}

			/// <summary>
			/// Fills the nested SystemNotify parent first and then converts equipmentDto and
			/// playerInfo into new counterpart objects when they are present.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_28 source, SystemNoticeNotify_28 target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentSystemNoticeNotify_28 == null) {
					target.parentSystemNoticeNotify_28 = new SystemNotify();
				}
				ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_28);
				// A null source.equipmentDto keeps the counterpart's current equipmentDto rather
				// than clearing it.
				if (source.equipmentDto != null) {
					var value = new EquipmentDto();
					ProtobufConverterNet.EquipmentDtoConverter.fillInto(source.equipmentDto, value);
					target.equipmentDto = value;
				}
				if (source.playerInfo != null) {
					var value = new PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, value);
					target.playerInfo = value;
				}
			}
		}

		/// <summary>
		/// Extends SystemNotify with a nested playerInfo, a list of item ids and an int days.
		/// </summary>
		public static class SystemNoticeNotify_29Converter {
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_29 target, SystemNoticeNotify_29 source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (source.parentSystemNoticeNotify_29 != null) {
					ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_29);
				}
				if (source.playerInfo != null) {
					var value = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(value, source.playerInfo);
					target.playerInfo = value;
				}
				// A fresh list is always installed, and an empty one when the counterpart's list
				// is null. For example, [3, 5] becomes a new list [3, 5].
				if (source.itemIds != null) { // 如果是列表类型的数据就首先判断是否为空
					var items = new List<int>();
					target.itemIds = items;
					foreach (int item in source.itemIds) {
						items.Add(item);
					}
				} else {
					var items = new List<int>(); // 创建一个空的
					target.itemIds = items;
				}
				// days is copied after the list and does not depend on it.
				target.days = source.days; // int days 可用变量：source.days/target.days
			}

			/// <summary>
			/// Builds the parent SystemNotify if missing, converts playerInfo when present, appends
			/// the item ids and sets days.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_29 source, SystemNoticeNotify_29 target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				/// 继承，向上逐级调用
				if (target.parentSystemNoticeNotify_29 == null) {
					target.parentSystemNoticeNotify_29 = new SystemNotify();
				}
				ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_29);
				if (source.playerInfo != null) {
					var value = new PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, value);
					target.playerInfo = value;
				}
				// Appends to the counterpart's existing itemIds, which must be non-null, and keeps
				// any entries it already holds.
				if (source.itemIds != null) { // 如果是列表类型的数据就首先判断是否为空
					foreach (int item in source.itemIds) {
						target.itemIds.Add(item);
					}
				}
				target.days = source.days; // int days 可用变量：source.days/target.days
			}
		}

		/// <summary>
		/// Copies a grade reward's id, item config id and description text.
		/// </summary>
		public static class GradeRewardConverter {
			public static void fillFrom(com.obrevel.xy.modules.player.data.GradeReward target, GradeReward source) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// All three fields are assigned directly, so a null rewardDesc is carried over as
				// null.
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.itemConfigId = source.itemConfigId; // int itemConfigId 可用变量：source.itemConfigId/target.itemConfigId
				target.rewardDesc = source.rewardDesc; // string rewardDesc 可用变量：source.rewardDesc/target.rewardDesc

			}

			public static void fillInto(com.obrevel.xy.modules.player.data.GradeReward source, GradeReward target) {
				if (source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id; // string id 可用变量：source.id/target.id
				target.itemConfigId = source.itemConfigId; // int itemConfigId 可用变量：source.itemConfigId/target.itemConfigId
				// Only rewardDesc is null-guarded in this direction, and id is assigned even when
				// null.
				if (source.rewardDesc != null) { // 五种基本类型，只有在不为null时才进行赋值操作
					target.rewardDesc = source.rewardDesc; // string rewardDesc 可用变量：source.rewardDesc/target.rewardDesc
				}
			}
		}
	}
}
